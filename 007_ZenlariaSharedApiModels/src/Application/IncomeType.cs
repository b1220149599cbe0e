/*
 * Income kinds starting with RegularJob at 0; later members count up implicitly to 6.
 */
namespace Zenlaria.Shared.Api.Models.Application
{
	public enum IncomeType
	{
		RegularJob = 0,
		SelfEmployed,
		SsOrDisability,
		RetiredOrPension,
		Other,
		ChildTaxCredit,
		EmploymentInsurance
	}
}
