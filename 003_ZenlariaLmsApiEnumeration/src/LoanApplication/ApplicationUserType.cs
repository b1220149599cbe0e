/*
 * None 0, PrimaryBorrower 1 and RetailPortalUser 2, each with a display label.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum ApplicationUserType {
	[Description("None")]
	None = 0,
	[Description("Primary Borrower")]
	PrimaryBorrower = 1,
	[Description("Retail Portal")]
	RetailPortalUser = 2
}
