/*
 * Describes a customer document linked to company, record, master and loan ids. It is typed by an
 * enum plus a display name and has an upload date, a title, a filename and an object-store flag.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerDocument
{
    public uint Id { get; set; }
    public uint CompanyId { get; set; }
    public uint RecordId { get; set; }
    public uint MasterId { get; set; }
    public uint LoanId { get; set; }
    public ExternalDocumentType DocumentType { get; set; }
    public string? DocumentTypeName { get; set; }
    public DateTime UploadDate { get; set; }
    public string? DocumentTitle { get; set; }
    public string? DocumentFilename { get; set; }
    public bool IsObjectStore { get; set; }
}
