/*
 * Holds free-text customer search fields, all optional strings, including the case and loan
 * identifiers.
 */
namespace Zenlaria.App.Components.Models;

public class CustomerSearch
{
    public string? Name { get; set; }
    public string? CaseNum { get; set; }
    public string? Phone { get; set; }
    public string? CustId { get; set; }
    public string? LoanId { get; set; }
    public string? VIN { get; set; }
}
