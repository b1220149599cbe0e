using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;
#region snippet LoanPaymentSchedule
/// <summary>Represents a record in the loan_pmt_sched table.</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("loan_pmt_sched")]
public class LoanPaymentSchedule
{
	/// <summary>The unique key of the loan_pmt_sched table.</summary>
	[Key]
	[Column("id")]
	public uint LoanPaymentScheduleId { get; set; }

	/// <summary>The unique key of the store that did the transaction.</summary>
	[Column("company_id")]
	public uint CompanyId { get; set; }

	/// <summary>The transaction header id of the loan in the transactions table (transaction type must be New_Loan(id=1)  , since this is your first entry.</summary>
	[Column("hdr_id")]
	public uint TransactionHeaderId { get; set; }

	/// <summary>The number that represents where the loan is in the schedule. e.g. 1 is the first payment, 2 is the second payment, and so on.</summary>
	[Column("pmt_num")]
	public short PaymentNumber { get; set; }

	/// <summary>The first date that could cover this payment.</summary>
	[Column("start_date")]
	public DateOnly StartDate { get; set; }

	/// <summary>The last date that could possibly cover this payment.</summary>
	[Column("end_date")]
	public DateOnly EndDate { get; set; }

	/// <summary>The date the payment is due.</summary>
	[Column("loc_due_date")]
	public DateOnly? LOCDueDate { get; set; }

	/// <summary>The id of the payment coupon (envelope).</summary>
	[Column("loc_stmt_id")]
	public int LOCStatementId { get; set; }

	/// <summary>The id of the LOC balance.</summary>
	[Column("loc_dmstmt_id")]
	public uint LOCDirectMailStatementId { get; set; }

	/// <summary>The total amount due for this payment.</summary>
	[Column("pmt_amt")]
	public decimal PaymentAmount { get; set; }

	/// <summary>The amount of the payment that pays down the principal portion of the loan, as opposed to the fee portion of the loan.</summary>
	[Column("prin_amt")]
	public decimal PrincipalAmount { get; set; }

	/// <summary>The amount of the payment that pays the fee, as opposed to the principal portion of the loan.</summary>
	[Column("fee_amt")]
	public decimal FeeAmount { get; set; }

	/// <summary>The date the payment was made or received, or in the case of an ACH, the date the ACH is to take place.</summary>
	[Column("paid_date")]
	public DateOnly? PaidDate { get; set; }

	/// <summary>The unique key that represents the cash or check payment that was received. or the ACH is related to the loan by this transaction item id.</summary>
	[Column("paid_ti_id")]
	public uint PaymentTransactionItemId { get; set; }

	/// <summary>The amount due this period for statements.Depending on how the loan was structured and depends on when the statements are to be sent out.</summary>
	[Column("stmt_amt")]
	public decimal? StatementAmount { get; set; }

	/// <summary>The date the statement amount was paid in full.</summary>
	[Column("stmt_paid_in_full_date")]
	public DateOnly? StatementPaidInFullDate { get; set; }

	/// <summary>The first date the deferral takes effect.</summary>
	[Column("defer_start_date")]
	public DateOnly? DeferrmentStartDate { get; set; }

	/// <summary>The last date the deferral takes effect.</summary>
	[Column("defer_end_date")]
	public DateOnly? DeferrmentEndDate { get; set; }

	/// <summary>The unique key that represents the cash or check payment that was received. or the ACH is related to the loan by this transaction item id.</summary>
	[Column("defer_ti_id")]
	public uint DeferrmentTransactionItemId { get; set; }

	/// <summary>The number of deferrals in the current series of deferrals</summary>
	[Column("deferrals_used")]
	public uint NumberOfDeferralsUsed { get; set; }

	/// <summary>The id of the transaction items table that entry was created from. This is for future or multiple deferrals, so that collective series of deferrals can be matched back to the item (deferral) that created the current payment entries.</summary>
	[Column("created_from_ti_id")]
	public uint CreatedFromTransactionItemId { get; set; }

	/// <summary>The day an ACH batch was attempted. This could be past the loan_pmt.paid_date, however it would show the day that the company tried to get its money (payment) before the next schedule.</summary>
	[Column("auto_pmt_date")]
	public DateOnly? AutomaticPaymentDate { get; set; }

	/// <summary>The oldest outstanding payment date of unpaid payments, in respect to statement start_date and end_date.</summary>
	[Column("courtesy_date")]
	public DateOnly? CourtesyDate { get; set; }

	/// <summary>Indicates if the transaction was a result of a rollforward.</summary>
	[Column("is_rollforward")]
	public bool? IsRollForward { get; set; }
}
#endregion
