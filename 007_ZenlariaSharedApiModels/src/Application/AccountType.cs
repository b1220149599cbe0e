/*
 * Bank account kind; no member is 0, so default(AccountType) has no name.
 */
namespace Zenlaria.Shared.Api.Models.Application
{
	public enum AccountType
	{
		Checking = 1,
		Savings = 2
	}
}
