using Zenlaria.Lms.Api.Enumeration.LoanApplication;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// Submit a new application
/// </summary>
public class ApplicationSubmitRequest
{
    /// <summary>
    /// model ID of selected model <see cref="AvailableLoanModel"/>
    /// </summary>
    public uint LoanModelId { get; set; }

    /// <summary>
    /// The requested application amount currently blended and using
    /// <see cref="AvailableLoanModel.LoanAmounts"/> to build a dropdown for loan amounts
    /// </summary>
    public decimal LoanAmount { get; set; }

    /// <summary>
    /// True = All Installment Plan autopay amounts, False = no autopay amounts
    /// </summary>
    public bool IsAutoPay { get; set; }

    /// <summary>
    /// Optional Optional Fees as list of IDs
    /// </summary>
    public uint[] OptionalFeeIds { get; set; } = [];

    /// <summary>
    /// Requested draw amount for Revolving Line of Credit
    /// </summary>
    public decimal? DrawAmount { get; set; }

    /// <summary>
    /// Disbursement type
    /// </summary>
    public DisbursementType? DisbursementType { get; set; }

    /// <summary>
    /// The verified disbursement ID.
    /// </summary>
    public uint? DisbursementId { get; set; }

    /// <summary>
    /// The selected payment/funding ID This can be a funding type such as ACH (type deprecated in favor of <see cref="FundingMethod"/>)
    /// </summary>
    public uint? PaymentMethodId { get; set; }

    /// <summary>
    /// The selected payment/funding type.
    /// </summary>
    public PaymentType PaymentType { get; set; }

    /// <summary>
    /// represents how the loan should be funded (here for reference/fyi). can be standard, autopay, or reisssue. a standard loan would be standard, a standard loan with autopay would be autopay, and a test would be reissue.
    /// </summary>
    public CustomerPortal.FundingMethod? FundingMethod { get; set; }

    /// <summary>
    /// Refinance data
    /// </summary>
    public List<LoanRefinance> RefinanceData { get; set; }
}
