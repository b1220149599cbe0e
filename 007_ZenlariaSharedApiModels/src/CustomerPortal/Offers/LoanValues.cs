using System.Collections.Generic;
using System.Linq;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Loan;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// Calculated values of a loan.
/// </summary>
public class LoanValues
{
    /// <summary>
    /// the ID of the selected loan model.
    /// </summary>
    public uint LoanModelId { get; set; }

    /// <summary>
    /// the loan amount.
    /// </summary>
    public decimal Amount { get; set; }

    /// <summary>
    /// the sum of fees charged for this loan.
    /// </summary>
    public decimal FeesAmount { get; set; }

    /// <summary>
    /// the Annual Percentage Rate for the loan.
    /// </summary>
    public decimal Apr { get; set; }

    /// <summary>
    /// the number of payments required to retire the loan.
    /// </summary>
    public uint NumberOfPayments { get; set; }

    /// <summary>
    /// the amount per payment necessary to retire the loan in PaymentCount payments.
    /// </summary>
    public decimal PaymentAmount { get; set; }

    /// <summary>
    /// a string that deifnes the pay frequency for the loan like "Bi-Weekly" or "Monthly"
    /// </summary>
    public string PayFrequencyWording { get; set; }

    /// <summary>
    /// the date of first payment.
    /// </summary>
    public DateTime FirstDueDate { get; set; }

    /// <summary>
    /// the date of second payment.
    /// </summary>
    public DateTime SecondDueDate { get; set; }

    /// <summary>
    /// flat fee charged for each draw
    /// </summary>
    public decimal DrawFeeFlat { get; set; }

    /// <summary>
    /// percent fee charged for each draw
    /// </summary>
    public decimal DrawFeePercent { get; set; }

    /// <summary>
    /// is PrePaidPrincipal Subtracted?
    /// </summary>
    public bool IsPrePaidPrincipalSubtract { get; set; }

    /// <summary>
    /// the Loan Type Vintage of this loan
    /// </summary>
    public uint LoanClassType { get; set; }

    /// <summary>
    /// the minimum amount per individual draw
    /// </summary>
    public decimal MinimumDrawAmount { get; set; }

    /// <summary>
    /// whether or not a customer can autopay for this loan.
    /// </summary>
    public bool PreventAutoPay { get; set; }

    /// <summary>
    /// a list of pmt objects for each payment.
    /// </summary>
    public IEnumerable<LoanValuesPaymentSchedule> PaymentSchedule { get; set; } =
        Enumerable.Empty<LoanValuesPaymentSchedule>();

    /// <summary>
    /// a list of fee_item_lib objects for each line-item of fees.
    /// </summary>
    public IEnumerable<FeeItemLib> FeeSchedule { get; set; } = Enumerable.Empty<FeeItemLib>();
}
