/*
 * Carries a customer id, an optional application id and component id, and the external document
 * type for a new document request.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.Document
{
    public class CreateDocumentRequestForExistingRequest
    {
        public uint CustomerId { get; set; }
        public uint? ApplicationId { get; set; }
        public string? ComponentId { get; set; }
        public ExternalDocumentType DocumentType { get; set; }
    }
}
