/*
 * Describes one document requested from a customer: company and customer ids, external document
 * type, active flag, request status, and the uploaded file's name, date and URL.
 */
using System;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Document;

namespace Zenlaria.Shared.Api.Models.Document
{
    public class CustomerRequestedDocumentResponseModel
    {
        public uint CustomerRequestedDocumentId { get; set; }
        public uint CompanyId { get; set; }
        public uint CustomerId { get; set; }
        public ExternalDocumentType DocumentType { get; set; }
        public bool IsActive { get; set; }
        public string ApplicationName { get; set; }
        public CustomerRequestedDocumentStatus Status { get; set; }
        /// <summary>
        /// These three fields describe the uploaded file. The strings have no initializer and
        /// UploadedDate is nullable, so all three can be unset.
        /// </summary>
        public string UploadedFileName { get; set; }
        public DateTime? UploadedDate { get; set; }
        public string Url { get; set; }
    }
}
