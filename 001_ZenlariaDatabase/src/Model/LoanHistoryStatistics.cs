using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;
/// <summary>
/// Keyless row shape with no [Table] attribute; [Column] names must match the result column names
/// exactly. Property names and types match the first part of LoanHistory, so values can be copied
/// across one to one. The counts are decimal? rather than int, and every field is nullable, so a
/// null column reads as null instead of failing.
/// </summary>
public class LoanHistoryStatistics
{
	/// <summary>The customer’s id in the customer table.</summary>
	[Column("customer_id")]
	public uint CustomerId { get; set; }

	/// <summary>The customer’s status: Contact, Applicated, Denaied, Approved, WorkFlow, Installment</summary>
	[Column("customer_status")]
	public string? CustomerStatus { get; set; }

	/// <summary>A value(yes/no) of whether the customer is bad or not.</summary>
	[Column("cs_is_bad")]
	public bool? CsIsBad { get; set; }

	/// <summary>The number of loans the customer has been authorized for.</summary>
	[Column("num_loans")]
	public int? NumLoans { get; set; }

	/// <summary>The date of the earliest loan.</summary>
	[Column("first_loan")]
	public DateTime? FirstLoan { get; set; }

	/// <summary>The date of the most recent loan.</summary>
	[Column("last_loan")]
	public DateTime? LastLoan { get; set; }

	/// <summary>The number of fully paid loans.</summary>
	[Column("num_paid")]
	public decimal? NumPaid { get; set; }

	/// <summary>The number of loans returned NSF.</summary>
	[Column("num_nsf")]
	public decimal? NumNsf { get; set; }

	/// <summary>The number of loans not paid in full and not charged-off (returned), and sent to a collections agency.</summary>
	[Column("num_legal")]
	public decimal? NumLegal { get; set; }

	/// <summary>The number of loans that have been charged-off (returned) and not sent to a collections agency.</summary>
	[Column("num_chargeoff")]
	public decimal? NumChargeoff { get; set; }

	/// <summary>The number of loans that have been returned and have not made it to a legal status.</summary>
	[Column("num_default")]
	public decimal? NumDefault { get; set; }

	/// <summary>The transaction header id of the outstanding loan.</summary>
	[Column("os_hdr_id")]
	public decimal? OsHdrId { get; set; }

	/// <summary>The status of the outstanding loan.</summary>
	[Column("os_status")]
	public string? OsStatus { get; set; }

	/// <summary>The number of days the outstanding loan is past due.</summary>
	[Column("os_days_late")]
	public int? OsDaysLate { get; set; }

	/// <summary>The outstanding balance of the loan.</summary>
	[Column("os_balance")]
	public decimal? OsBalance { get; set; }

	/// <summary>Generated loan id format</summary>
	[Column("os_loan_id")]
	public string? OsLoandId { get; set; }
}
