/*
 * Employer-side income kinds with labels; their implicit values 0 to 6 follow the same order as
 * Application.IncomeType, so numbers line up between the two.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.App.LoanApplication.UI.Model.Application.V2.Enumeration.Customer.Employer
{
	public enum IncomeType
	{
		[Description("Regular Job")] RegularJob,
		[Description("Self Employed")] SelfEmployed,
		[Description("Social Security / Disability")] SsOrDisability,
		[Description("Retired / Pension")] RetiredOrPension,
		[Description("Other")] Other,
		[Description("Child Tax Credit")] ChildTaxCredit,
		[Description("Employment Insurance")] EmploymentInsurance,
	}
}
