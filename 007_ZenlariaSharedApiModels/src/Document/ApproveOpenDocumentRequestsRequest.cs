/*
 * Request body naming an open document request by customer, application name, file name, optional
 * upload date and external document type.
 */
using System;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.Document
{
    public class ApproveOpenDocumentRequestsRequest
    {
        public uint CustomerId { get; set; }
        public string ApplicationName { get; set; }
        public string FileName { get; set; }
        public DateTime? DateUploaded { get; set; }
        public ExternalDocumentType DocumentType { get; set; }
    }
}
