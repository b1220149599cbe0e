using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zenlaria.Database.Model;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Document;

namespace Zenlaria.Database.Repository
{
    /// <summary>
    /// Documents requested from customers, with their status over time.
    /// </summary>
    public interface ICustomerRequestedDocumentRepository
    {
        Task<IEnumerable<CustomerRequestedDocument>> EnumerateCustomerRequestedDocuments(uint companyId, uint customerId, CancellationToken cancellation);

        /// <summary>
        /// Only documents whose status is one of the given values are returned.
        /// </summary>
        Task<IEnumerable<CustomerRequestedDocument>> EnumerateCustomerRequestedDocuments(uint companyId, uint customerId,
            IEnumerable<CustomerRequestedDocumentStatus> documentStatus, CancellationToken cancellation);

        /// <summary>
        /// Use this instead of enumerating when only existence matters.
        /// </summary>
        Task<bool> HasRequestedDocuments(uint companyId, uint customerId, IEnumerable<CustomerRequestedDocumentStatus> documentStatus, CancellationToken cancellation);

        Task<IEnumerable<CustomerRequestedDocument>> EnumerateCustomerNotSubmittedDocuments(uint companyId,
            uint customerId, CancellationToken cancellation);

        Task<CustomerRequestedDocument> GetCustomerRequestedDocument(uint companyId, uint customerId, uint requestedDocumentId, CancellationToken cancellation);

        /// <summary>
        /// Returns the stored record, which may carry values set while saving.
        /// </summary>
        Task<CustomerRequestedDocument> PutCustomerRequestedDocument(CustomerRequestedDocument model, CancellationToken cancellation);

        /// <summary>
        /// Find the oldest pending request for the specified document type
        /// and update its status and file metadata.
        /// </summary>
        Task UpdatePendingRequests(uint companyId, uint customerId, uint userId, ExternalDocumentType type,
            string applicationName, string fileName, System.DateTime? dateUploaded,
            CustomerRequestedDocumentStatus status, CancellationToken cancellation);
        /// <summary>
        /// New requests default to not submitted; application and component ids link the request to
        /// its source.
        /// </summary>
        uint CreateCustomersRequestedDocument(uint userId, uint companyId, uint customerId, ExternalDocumentType documentType, uint? applicationId, string componentId, bool isIBVOpted = false, CustomerRequestedDocumentStatus status = CustomerRequestedDocumentStatus.Requested);
        
        /// <summary>
        /// This method will set the customer requested document to submission failure
        /// </summary>
        /// <param name="companyId"> Owner company ID of the customer</param>
        /// <param name="documentRequestId">Document request ID which is stored in the db</param>
        /// <param name="applicationName">Application name which is sent in query parameter</param>
        /// <returns>The boolean which shows the success or failure</returns>
        bool UpdateFailureToReceiveDocument(uint companyId, uint documentRequestId, string applicationName);

        /// <summary>
        /// This method will set the customer requested document status
        /// </summary>
        /// <param name="companyId"> Owner company ID of the customer</param>
        /// <param name="customerRequestedDocumentId"> the requested document that the customer is being requested for</param>
        /// <param name="status"> the status that is to be set for the customer requested document</param>
        /// <returns>The boolean which shows the success or failure</returns>
        bool SetRequestedDocumentStatus(uint companyId, uint customerRequestedDocumentId, CustomerRequestedDocumentStatus status, bool isIBVOpted = false);

        /// <summary>
        /// Records where the received file was stored: container, name and file index.
        /// </summary>
        bool ReceiveDocumentRequest(uint companyId, uint documentRequestId, string containerName, string applicationName, string fileName, uint fileIndex);
    }
}
