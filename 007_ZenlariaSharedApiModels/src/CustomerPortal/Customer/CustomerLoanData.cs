/*
 * Bundles current loans, loan history, application metadata, signing items and LocAvailableFunds
 * entries; every member is nullable and unset by default.
 */
using Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerLoanData
{
    public List<LoanItem>? Loans { get; set; }
    public List<LoanItem>? LoanHistory { get; set; }
    public LoanApplicationMeta? ApplicationMeta { get; set; }

    public IEnumerable<SigningItem>? SigningItems { get; set; }
    public List<LocAvailableFunds>? LocAvailableFunds { get; set; }
}
