/*
 * Ties a customer, by id and optional name, to a loan header as a given kind of additional
 * borrower.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.Loan;

public class BorrowerInfo
{
    public uint TransHdrId { get; set; }
    public AdditionalBorrowerTypes BorrowerType { get; set; }
    public uint CustomerId { get; set; }
    public string? CustomerName { get; set; }
}
