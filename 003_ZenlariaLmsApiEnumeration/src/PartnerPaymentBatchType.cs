namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The partner payment batch type (what reason the batch was created)
/// </summary>
public enum PartnerPaymentBatchType
{
    /// <summary>
    /// Loan funding.
    /// </summary>
    LoanFunding = 1,

    /// <summary>
    /// Disbursement of Excess Holdback to lender
    /// </summary>
    ExcessHoldbackDisbursement
}
