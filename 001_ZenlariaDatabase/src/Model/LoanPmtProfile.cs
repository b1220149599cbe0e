using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;
/// <summary>
/// A single-column result; PmtProfile is null when pmt_profile is null.
/// </summary>
public class LoanPmtProfile
{
	/// <summary>The customer's payment profile flags.</summary>
	[Column("pmt_profile")]
	public string? PmtProfile { get; set; }
}
