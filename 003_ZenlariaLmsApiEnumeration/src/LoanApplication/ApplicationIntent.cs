/*
 * Numbered implicitly: Unknown 0, ActiveCustomer 1, NewOrInactiveCustomer 2, Refinance 3.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum ApplicationIntent {
	[Description("")]
	Unknown,
	[Description("Returning/Active")]
	ActiveCustomer,
	[Description("New/Inactive")]
	NewOrInactiveCustomer,
	[Description("Refi")]
	Refinance
}
