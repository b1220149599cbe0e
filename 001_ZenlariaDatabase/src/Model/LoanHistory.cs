namespace Zenlaria.Database.Model;

/// <summary>
/// LoanHistory returns 4 in the table. 
/// This one here is LoanHistoryCustomer as named in the procedure.
/// </summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
public class LoanHistory
{
	/// <summary>The customer’s id in the customer table.</summary>
	public uint CustomerId { get; set; }

	/// <summary>The customer’s status: Contact, Applicated, Denaied, Approved, WorkFlow, Installment</summary>
	public string? CustomerStatus { get; set; }

	/// <summary>Indicates if the customer is considered bad.</summary>
	public bool? CsIsBad { get; set; }

	/// <summary>The number of loans the customer has been authorized for.</summary>
	public int? NumLoans { get; set; }

	/// <summary>The date of the earliest loan.</summary>
	public DateTime? FirstLoan { get; set; }

	/// <summary>The date of the most recent loan</summary>
	public DateTime? LastLoan { get; set; }

	/// <summary>The number of fully paid loans.</summary>
	public decimal? NumPaid { get; set; }

	/// <summary>The number of loans returned nsf.</summary>
	public decimal? NumNsf { get; set; }

	/// <summary>The number of loans not paid in full and not charged-off (returned) and not collected yet.</summary>
	public decimal? NumLegal { get; set; }

	/// <summary>The number of loans that have been charged-off (returned).</summary>
	public decimal? NumChargeoff { get; set; }

	/// <summary>You need to use collection code.</summary>
	public decimal? NumDefault { get; set; }

	/// <summary>The id of the outstanding loan.</summary>
	public decimal? OsHdrId { get; set; }

	/// <summary>The status of the outstanding loan.</summary>
	public string OsStatus { get; set; } = null!;

	/// <summary>The number of days the outstanding loan is past due.</summary>
	public int? OsDaysLate { get; set; }

	/// <summary>The outstanding balance of the loan.</summary>
	public decimal? OsBalance { get; set; }

	/// <summary>Generated loan id format</summary>
	public string OsLoandId { get; set; } = null!;

	/// <summary>Average of all last months payments.</summary>
	public decimal? AvgPmtAmt { get; set; }

	/// <summary>The number of loans that the first payment was in bad debt.</summary>
	public decimal? FirstPmtDefaults { get; set; }

	/// <summary>The average number of days the loan has become past due.</summary>
	public int? AvgDaysLate { get; set; }

	/// <summary>The average loan amount requested.</summary>
	public decimal? AvgLoan { get; set; }

	/// <summary>The number of loans a customer has previously had.</summary>
	public int? PrevLoanCount { get; set; }

	/// <summary>The customer's payment profile flags.</summary>
	public string? PmtProfile { get; set; }
}
