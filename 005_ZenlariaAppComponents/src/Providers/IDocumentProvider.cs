using System.Threading.Tasks;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.System;
using System.Threading;
using Zenlaria.Lms.Api.Enumeration.Document;
using System;

namespace Zenlaria.App.Components.Providers
{
    /// <summary>
    /// Document storage keyed by record id and ObjectMaster, so one id value can name records of
    /// different object types.
    /// </summary>
    public interface IDocumentProvider
    {
        /// <summary>
        /// Gets a list of 5 most recent documents for the given parameters
        /// </summary>
        Task<ExternalDocument[]> GetDocuments(uint recordId, ObjectMaster objectType, ExternalDocumentType documentType, CancellationToken cancellation = default);

        /// <summary>
        /// Posts a document
        /// </summary>
        Task<uint> PostDocument(uint recordId, string fileName, byte[] fileData, ObjectMaster objectType, ExternalDocumentType documentType, CancellationToken cancellation = default);

        /// <summary>
        /// Gets the external document types
        /// </summary>
        Task<ExtDocTypeResponseModel> GetDocTypes(CancellationToken cancellation = default);

        /// <summary>
        /// Posts a customer requested document. This will create or overwrite a document request
        /// </summary>
        Task<CustomerRequestedDocumentResponseModel> PostCustomerRequestedDocument(uint customerId, uint requestId, ExternalDocumentType documentType, string fileName, byte[] fileData, CustomerRequestedDocumentStatus status, CancellationToken cancellation = default, string componentId = null);

        /// <summary>
        /// Approves open document requests based on the document type and customer ID 
        /// Optionally pass filename, date uploaded and application name
        /// </summary>
        Task ApproveOpenDocumentRequests(uint customerId, string applicationName, string fileName, DateTime? dateUploaded, ExternalDocumentType documentType, CancellationToken cancellation = default);
        

        /// <summary>
        /// Gets a list of 5 most recent customer requested documents for the given parameters
        /// </summary>
        Task<CustomerRequestedDocumentResponseModel> GetCustomerRequestedDocument(uint customerId, ExternalDocumentType documentType, CancellationToken cancellation = default);

        /// <summary>
        /// Keys are photo ids and values are thumbnail URIs, so one call covers a whole gallery
        /// without fetching full images.
        /// </summary>
        Task<Dictionary<uint, string>> GetVehiclePhotosThumbnailUris(uint vehicleId, CancellationToken cancellation = default(CancellationToken));

        /// <summary>
        /// Returns full photo records for the vehicle, a heavier call than the thumbnail URI lookup
        /// above.
        /// </summary>
        Task<IEnumerable<VehiclePhoto>> GetVehiclePhotos(uint vehicleId, CancellationToken cancellation = default(CancellationToken));

        /// <summary>
        /// Only this vehicle call makes the caller pass a cancellation token, while the other
        /// vehicle calls default theirs.
        /// </summary>
        Task PostVehiclePhoto(PostVehiclePhoto file, uint vehicleId, CancellationToken cancellation = default);

        /// <summary>
        /// Posts a scanned check
        /// </summary>
        Task<bool> PostScannedCheck(PostScannedDocumentRequest request);
        /// <summary>
        /// Creates a whole new customer requested document for an existing document
        /// </summary>
        Task<bool> CreateCustomerRequestForExistingDocument(uint customerId, uint? applicationId, ExternalDocumentType documentType, CancellationToken cancellation = default(CancellationToken), string componentId = null);
    }
}
