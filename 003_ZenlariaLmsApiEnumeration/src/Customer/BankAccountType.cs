/*
 * Kinds of bank account; Unknown is zero and so the default.
 */
namespace Zenlaria.Lms.Api.Enumeration.Customer
{
	public enum BankAccountType
	{
		Unknown = 0,
		Checking = 1,
		Savings = 2,
		BusinessChecking = 3,
		BusinessSavings = 4
	}
}
