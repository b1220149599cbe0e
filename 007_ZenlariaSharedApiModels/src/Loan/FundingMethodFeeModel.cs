/*
 * Gives the fee charged for a funding method, given a funding type and a loan amount, with both
 * amounts as double.
 */
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Shared.Api.Models.Loan;

public class FundingMethodFeeModel
{
    public FundingType ForType { get; set; }
    public double ForLoanAmount { get; set; }
    public FundingMethod Method { get; set; }
    public double FeeAmount { get; set; }
}
