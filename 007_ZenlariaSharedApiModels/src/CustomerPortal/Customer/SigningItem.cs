/*
 * A pending e-sign entry for a loan, with its URL and a defer flag.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class SigningItem
{
    public string? PendingESignGuid { get; set; }
    public uint LoanId { get; set; }
    public string? ESignUrl { get; set; }
    public bool DeferESign { get; set; }
}
