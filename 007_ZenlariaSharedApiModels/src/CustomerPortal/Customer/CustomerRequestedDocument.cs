/*
 * One document request: the customer, the document type by id and by name, a status id, and the
 * requesting user and time.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerRequestedDocument
{
    public uint CustomerRequestedDocumentId { get; set; }
    public uint CustomerId { get; set; }
    public uint DocumentTypeId { get; set; }
    public uint StatusId { get; set; }
    public string? DocumentType { get; set; }
    public uint RequestedByUserId { get; set; }
    public DateTime RequestedDateTime { get; set; }
}
