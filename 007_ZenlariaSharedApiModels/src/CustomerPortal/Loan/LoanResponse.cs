/*
 * One loan summary per mobile profile: ids, loan number, status, next payment date, amount due,
 * payoff amount and a rescind-period flag. LoanNumber and LoanStatus are null! until set.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

public class LoanResponse
{
    public uint MobileProfileId { get; set; }
    public uint LoanId { get; set; }
    public uint LoanModelId { get; set; }
    public string LoanNumber { get; set; } = null!;
    public string LoanStatus { get; set; } = null!;
    public DateTime NextPaymentDate { get; set; }
    public decimal AmountDue { get; set; }
    public decimal PayoffAmount { get; set; }
    public bool IsInRescindPeriod { get; set; }
}
