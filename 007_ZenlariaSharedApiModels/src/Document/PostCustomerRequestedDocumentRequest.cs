/*
 * Carries a file a customer sends for a request: ids, file name and bytes, optional component id,
 * document type and the new request status.
 */
using Zenlaria.Lms.Api.Enumeration.Document;

namespace Zenlaria.Shared.Api.Models.Document
{
    public class PostCustomerRequestedDocumentRequest
    {
        public uint CustomerId { get; set; }
        public uint RequestId { get; set; }

        public string FileName { get; set; } = string.Empty;

        /// <summary>
        /// FileData starts as one zero byte, so its length is 1 until set.
        /// </summary>
        public byte[] FileData { get; set; } = new[] { (byte)0x00 };

        public string? ComponentId { get; set; }

        public Lms.Api.Enumeration.ExternalDocumentType DocumentType { get; set; }

        public CustomerRequestedDocumentStatus NewStatus { get; set; }

    }
}
