using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Loan;
/// <summary>
/// Pending is 35 and Held and Open are 1 and 2, the same numbers LoanStatus uses for those names.
/// </summary>
public enum InitialLoanStatus
{
	[Description("None")]
	None = 0,
	[Description("Held")]
	Held = 1,
	[Description("Open")]
	Open = 2,
	[Description("Pending")]
	Pending = 35
}
