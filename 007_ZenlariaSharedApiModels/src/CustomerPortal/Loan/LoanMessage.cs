/*
 * A text message tied to a loan by its unsigned LoanId.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

public class LoanMessage
{
    public uint LoanId { get; set; }
    public string Message { get; set; }
}
