using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Loan;
/// <summary>
/// Pending is 35 and Held is 1, the same numbers LoanStatus uses for those names. Open is 2, which
/// LoanStatus uses for BoughtBack, so Open does not convert to LoanStatus by number.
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
