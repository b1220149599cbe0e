using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;
/// <summary>
/// Holds the averages part of LoanHistory under the same property names. Every field is nullable,
/// so a null column reads as null instead of failing.
/// </summary>
public class LoanHistorySummary
{
	/// <summary>Average of all last months payments.</summary>
	[Column("avg_pmt_amt")]
	public decimal? AvgPmtAmt { get; set; }

	/// <summary>The number of loans that the first payment was in bad debt.</summary>
	[Column("first_pmt_defaults")]
	public decimal? FirstPmtDefaults { get; set; }

	/// <summary>The average number of days the loan has become past due.</summary>
	[Column("avg_days_late")]
	public int? AvgDaysLate { get; set; }

	/// <summary>The average loan amount requested.</summary>
	[Column("avg_loan")]
	public decimal? AvgLoan { get; set; }
}
