using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Extensions;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Shared.Api.Models.Loan;

/// <summary>
/// Represents a loan for a customer
/// </summary>
[Serializable]
public class Loan
{
    /// <summary>
    /// ID in TransHdr (SP_LMS)
    /// </summary>
    public uint TransHdrId { get; set; }

    /// <summary>
    /// Loan ID that identifies the loan between Virtualx, XDS, and the portal
    /// </summary>
    public string? PublicLoanId { get; set; }

    /// <summary>
    /// Is the customer enrolled in auto payments
    /// </summary>
    public bool IsEnrolledInAutoPay { get; set; }

    /// <summary>
    /// Date the loan was originated
    /// </summary>
    public DateOnly OriginationDate { get; set; }

    /// <summary>
    /// Date the loan was funded
    /// </summary>
    public DateOnly? FundingDate { get; set; }

    /// <summary>
    /// The loan amount
    /// </summary>
    /// <remarks>
    /// When a LOC this is the credit limit, when a loan this is the outstanding principal loan amount.
    /// </remarks>
    public decimal LoanAmount { get; set; }

    /// <summary>
    /// The initial draw amount - this is only applicable to LOCs
    /// </summary>
    public decimal? InitialDrawAmount { get; set; }

    /// <summary>
    /// The loan class type
    /// </summary>
    public LoanClassType LoanClassType { get; set; }

    /// <summary>
    /// Store loan model id 
    /// </summary>
    public uint StoreLoanModelId { get; set; }

    /// <summary>
    /// The store loan model name (Example: Standard, Fraternal, High-Yield)
    /// </summary>
    public string StoreLoanModelName { get; set; } = string.Empty;

    /// <summary>
    /// Current loan status
    /// </summary>
    public LoanStatus LoanStatus { get; set; }

    /// <summary>
    /// Describes the current loan status in human readable form
    /// </summary>
    public string LoanStatusName
    {
        // Computed from LoanStatus each time it is read, so it is serialized as output but ignored
        // on input.
        get
        {
            return LoanStatus.GetDescription();
        }
    }

    /// <summary>
    /// The first due date
    /// </summary>
    public DateOnly? FirstDueDate { get; set; }

    public uint StoreId { get; set; }

    public uint? StoreNumber { get; set; }

    public string? StoreName { get; set; }

    /// <summary>
    /// The current/total principal balance due
    /// </summary>
    public decimal? PrincipalBalance { get; set; }

    /// <summary>
    /// The current/total balance due
    /// </summary>
    public decimal? Balance { get; set; }

    /// <summary>
    /// This is null when the APR is not known for this loan.
    /// </summary>
    public decimal? APR { get; set; }

    /// <summary>
    /// The number of payments scheduled
    /// </summary>
    public uint NumberOfPayments { get; set; }

    /// <summary>
    /// The total amount of the loan revolving credit limit
    /// </summary>
    public decimal? LocCreditLimit { get; set; }

    /// <summary>
    /// Amount used from the loan revolving credit limit
    /// </summary>
    public decimal? LocDrawAmount { get; set; }

    /// <summary>
    /// Both arrays default to empty, never null.
    /// </summary>
    public LoanPaymentScheduleItem[] PaymentSchedule { get; set; } = Array.Empty<LoanPaymentScheduleItem>();

    public LoanFeeItem[] LoanFees { get; set; } = Array.Empty<LoanFeeItem>();
}
