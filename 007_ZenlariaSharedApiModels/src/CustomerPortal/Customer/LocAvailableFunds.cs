/*
 * Per-loan draw figures: minimum draw, available funds, draw fee, net draw and initial draw, all
 * decimals.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class LocAvailableFunds
{
    public int LoanId { get; set; }
    public decimal MinDraw { get; set; }
    public decimal AvailFunds { get; set; }
    public decimal DrawFee { get; set; }
    public decimal NetDraw { get; set; }
    public decimal InitialDraw { get; set; }
}
