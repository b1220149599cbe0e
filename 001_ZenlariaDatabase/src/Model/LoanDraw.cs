using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// One row per draw on a header. DrawId counts from 1 within the loan, while LoanDrawId is the
/// table key. Use DrawId together with TransactionHeaderId to find a specific draw. FundingDate
/// equals DrawDate until funding happens, so equal dates do not prove a draw was funded. IsRebated
/// and IsRecinded are separate flags, each with its own date and transaction ID. The transaction
/// IDs are non-nullable uints, so an unset link cannot be stored as null. All dates are DateOnly
/// and carry no time or time zone.
/// </summary>
[ExcludeFromCodeCoverage]
[Table("loan_draw")]
public class LoanDraw
{
    /// <summary>
    /// Unique identifier for this entry
    /// </summary>
    [Key]
    [Column("id")]
    public uint LoanDrawId { get; set; }

    /// <summary>
    /// This is the specific draw number, always 1 onward. Mapping them for visuals must be done carefully based off of Payment schedule.
    /// </summary>
    [Column("draw_id")]
    public uint DrawId { get; set; }

    /// <summary>
    /// The company ID on this entry
    /// </summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }

    /// <summary>
    /// The trans header ID on this row
    /// </summary>
    [Column("hdr_id")]
    public uint TransactionHeaderId { get; set; }

    /// <summary>
    /// The draw amount, which is created in the payment schedule on a 1:1 ratio
    /// </summary>
    [Column("draw_amt")]
    public decimal DrawAmount { get; set; }

    /// <summary>
    /// The date the draw is made
    /// </summary>
    [Column("draw_date")]
    public DateOnly? DrawDate { get; set; }

    /// <summary>
    /// The date the draw is funded, will be the same date as the draw date until an actual funding event is done.
    /// </summary>
    [Column("fund_date")]
    public DateOnly? FundingDate { get; set; }

    /// <summary>
    /// The ending date of grace for the prior loan
    /// </summary>
    [Column("grace_end_date")]
    public DateOnly? GradePeriodEndDate { get; set; }

    /// <summary>
    /// The payment schedule for the draw, which matches the LoanSchedule.PymtScheduleID
    /// </summary>
    [Column("pmt_sched_end_date")]
    public DateOnly? PaymentScheduleEndDate { get; set; }

    /// <summary>
    /// If this draw has been rebated, which must be done with the Rebate dialog, the fees will be refunded and the draw reversed
    /// </summary>
    [Column("is_rebate")]
    public bool IsRebated { get; set; }

    /// <summary>
    /// The date the rebate took place
    /// </summary>
    [Column("rebate_date")]
    public DateOnly? RebateDate { get; set; }

    /// <summary>
    /// The ID of the LoanTrans.ItemId that recinded this draw, such as the correction date.
    /// </summary>
    [Column("refund_trans_id")]
    public uint RefundTransactionItemId { get; set; }

    /// <summary>
    /// This draw was rescinded
    /// </summary>
    [Column("is_rescind")]
    public bool IsRecinded { get; set; }

    /// <summary>
    /// The date the draw was rescinded
    /// </summary>
    [Column("rescind_date")]
    public DateOnly? RescindedDate { get; set; }

    /// <summary>
    /// The transaction ID Of the LoanTrans ID that recinded this draw, typically a correctiondate
    /// </summary>
    [Column("rescind_trans_id")]
    public uint RescindTransactionItemId { get; set; }

    /// <summary>
    /// This draw experienced an early payment
    /// </summary>
    [Column("is_early_pay")]
    public bool IsEarlyPay { get; set; }

    /// <summary>
    /// The transaction ID Of the LoanTrans ID for the early payment
    /// </summary>
    [Column("early_pay_trans_id")]
    public uint EarlyPaymentTrasnactionId { get; set; }
}
