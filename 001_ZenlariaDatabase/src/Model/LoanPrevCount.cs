using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;
/// <summary>
/// Num is a non-nullable int, so a null num column fails to read rather than giving zero.
/// </summary>
public class LoanPrevCount
{
	/// <summary>The number of loans a customer has previously had.</summary>
	[Column("num")]
	public int Num { get; set; }
}
