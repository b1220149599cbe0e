/*
 * Sends document and vehicle photo operations to the related-products API: listing document types
 * and documents, uploading files, creating and approving customer document requests, and fetching
 * a company letter. Each method starts from the SessionContext's API URL and adds the x-api-key
 * header and a bearer token read from the same context at call time, so a token change in the
 * context shows in the next call. Files travel inside JSON bodies as byte arrays, which JSON
 * serializers write as base64 strings, so a file grows by about a third on the wire. Most methods
 * pass a CancellationToken through to Flurl, but PostScannedCheck takes none.
 */
using Flurl.Http;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Document;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Lms.Providers
{
    public class DocumentProvider : IDocumentProvider
    {
        /// <summary>
        /// This is the only state; every method reads the URL, key and token from it anew, so the
        /// provider follows whatever the shared context holds.
        /// </summary>
        private readonly SessionContext sessionContext;

        #region Constructor

        public DocumentProvider(SessionContext sessionContext)
            => this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));

        #endregion

        #region Methods

        /// <summary>
        /// Takes no input; the whole type list comes back as one response model.
        /// </summary>
        public async Task<ExtDocTypeResponseModel> GetDocTypes(CancellationToken cancellation)
            => await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/System/ExtDocType")
                .GetJsonAsync<ExtDocTypeResponseModel>(cancellation);

        /// <summary>
        /// Path order is document type, then object type, then record id, with both enums cast to
        /// int; e.g. type values 2 and 5 and record 40 give api/document/2/5/40.
        /// </summary>
        public async Task<ExternalDocument[]> GetDocuments
            (
                uint recordId,
                ObjectMaster objectType,
                ExternalDocumentType documentType,
                CancellationToken cancellation
            )
            => await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/document")
                .AppendPathSegment((int)documentType)
                .AppendPathSegment((int)objectType)
                .AppendPathSegment(recordId)
                .GetJsonAsync<ExternalDocument[]>(cancellation);

        public async Task<UInt32> PostDocument
            (
                uint recordId,
                string fileName,
                byte[] fileData,
                ObjectMaster objectType,
                ExternalDocumentType documentType,
                CancellationToken cancellation
            )
        {
            // An anonymous object is enough here because only its serialized property names
            // matter; FileData is written as a base64 string inside the JSON.
            var request = new
            {
                RecordId = recordId,
                FileName = fileName,
                FileData = fileData,
                ObjectType = objectType,
                DocumentType = documentType
            };

            // The reply is read as a single uint, so the endpoint has to answer with a bare number
            // such as 1234, not an object.
            return await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/document")
                .PostJsonAsync(request, cancellation)
                .ReceiveJson<UInt32>();
        }

        /// <summary>
        /// No cancellation token is taken, so the caller can't cancel this upload; the bool is the
        /// endpoint's reply as given.
        /// </summary>
        public async Task<bool> PostScannedCheck(PostScannedDocumentRequest request)
            => await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/document/PostScannedDocument")
                .PostJsonAsync(request)
                .ReceiveJson<bool>();

        /// <summary>
        /// Defaults let callers omit the cancellation token and componentId.
        /// </summary>
        public async Task<CustomerRequestedDocumentResponseModel> PostCustomerRequestedDocument
            (
                uint customerId,
                uint requestId,
                ExternalDocumentType documentType,
                string fileName,
                byte[] fileData,
                CustomerRequestedDocumentStatus status,
                CancellationToken cancellation = default,
                string componentId = null
            )
        {
            // componentId defaults to null and is passed as it is, as is status, which goes out as
            // NewStatus.
            var model = new PostCustomerRequestedDocumentRequest()
            {
                CustomerId = customerId,
                DocumentType = documentType,
                FileName = fileName,
                FileData = fileData,
                NewStatus = status,
                RequestId = requestId,
                ComponentId = componentId
            };

            // The path string is interpolated but has no holes, so it is the fixed route
            // api/document/PostCustomerRequestedDocument.
            return await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment($"api/document/PostCustomerRequestedDocument")
                .PostJsonAsync(model, cancellation)
                .ReceiveJson<CustomerRequestedDocumentResponseModel>();
        }

        /// <summary>
        /// Builds an ApproveOpenDocumentRequestsRequest from the arguments and posts it;
        /// applicationName and fileName are passed unchecked, so null values go out as null.
        /// </summary>
        public async Task ApproveOpenDocumentRequests
            (
                uint customerId,
                string applicationName,
                string fileName,
                DateTime? dateUploaded,
                ExternalDocumentType documentType,
                CancellationToken cancellation
            )
        {
            // dateUploaded may be null and is then sent as null.
            var model = new ApproveOpenDocumentRequestsRequest()
            {
                CustomerId = customerId,
                ApplicationName = applicationName,
                FileName = fileName,
                DateUploaded = dateUploaded,
                DocumentType = documentType
            };

            // Nothing is read from the response; an error from the call or from a failing status
            // is written to the console and rethrown unchanged.
            try
            {
                await sessionContext.RelatedProducts.ApiUrl
                    .WithHeader("x-api-key", sessionContext.ApiKey)
                    .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                    .AppendPathSegment($"api/document/ApproveOpenDocumentRequests")
                    .PostJsonAsync(model, cancellation);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// The cast to uint makes the route use the enum's numeric value rather than its name.
        /// </summary>
        public async Task<CustomerRequestedDocumentResponseModel> GetCustomerRequestedDocument
            (
                    uint customerId,
                    ExternalDocumentType documentType,
                    CancellationToken cancellation
            )
            => await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/document")
                .AppendPathSegment("GetCustomerRequestedDocument")
                .AppendPathSegment(customerId)
                .AppendPathSegment((uint)documentType)
                .GetJsonAsync<CustomerRequestedDocumentResponseModel>(cancellation);

        /// <summary>
        /// Segments build api/document/VehiclePhotos/thumbnails/{vehicleId}; the JSON object's keys
        /// are parsed as uint, e.g. a key "12" becomes 12 mapped to its URI string.
        /// </summary>
        public async Task<Dictionary<uint, string>> GetVehiclePhotosThumbnailUris
           (
               uint vehicleId,
               CancellationToken cancellation = default
           )
            => await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/document")
                .AppendPathSegment("VehiclePhotos")
                .AppendPathSegment("thumbnails")
                .AppendPathSegment(vehicleId)
                .GetJsonAsync<Dictionary<uint, string>>(cancellation);

        /// <summary>
        /// Same route as the thumbnails call minus the thumbnails segment; the reply is read as an
        /// array and handed back through the IEnumerable return type.
        /// </summary>
        public async Task<IEnumerable<VehiclePhoto>> GetVehiclePhotos
            (
                uint vehicleId,
                CancellationToken cancellation = default
            )
            => await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/document")
                .AppendPathSegment("VehiclePhotos")
                .AppendPathSegment(vehicleId)
                .GetJsonAsync<VehiclePhoto[]>(cancellation);

        /// <summary>
        /// Posts to the same path GetVehiclePhotos reads from, told apart only by the POST verb;
        /// nothing from the reply is returned.
        /// </summary>
        public async Task PostVehiclePhoto(PostVehiclePhoto file, uint vehicleId, CancellationToken cancellation = default)
            => await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/document")
                .AppendPathSegment("VehiclePhotos")
                .AppendPathSegment(vehicleId)
                .PostJsonAsync(file, cancellation);

        /// <summary>
        /// applicationId and componetId may both be null; componetId lands in the ComponentId
        /// property of the request.
        /// </summary>
        public async Task<bool> CreateCustomerRequestForExistingDocument
            (
                uint customerId,
                uint? applicationId,
                ExternalDocumentType documentType,
                CancellationToken cancellation = default,
                string componetId = null
            )
        {
            var request = new CreateDocumentRequestForExistingRequest
            {
                CustomerId = customerId,
                ApplicationId = applicationId,
                ComponentId = componetId,
                DocumentType = documentType
            };

            return await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/document")
                .AppendPathSegment("CreateCustomerRequestForExistingDocument")
                .PostJsonAsync(request, cancellation)
                .ReceiveJson<bool>();
        }


        /// <summary>
        /// Segments are companyId, letterType, statusFlag and isApplicationConsent in that order;
        /// unlike GetCustomerRequestedDocument, statusFlag and the bool are not cast, so they go in
        /// their string forms, e.g. true becomes True.
        /// </summary>
        public async Task<CompanyLetter> GetLatestApplication
            (
                uint companyId,
                string letterType,
                StatusFlag statusFlag,
                bool isApplicationConsent,
                CancellationToken cancellationToken = default
            )
            => await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/document")
                .AppendPathSegment("GetLatestApplication")
                .AppendPathSegment(companyId)
                .AppendPathSegment(letterType)
                .AppendPathSegment(statusFlag)
                .AppendPathSegment(isApplicationConsent)
                .GetJsonAsync<CompanyLetter>(cancellationToken);
        #endregion
    }
}
