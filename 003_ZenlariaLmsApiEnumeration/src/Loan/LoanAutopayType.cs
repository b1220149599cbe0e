/*
 * Autopay kinds are numbered 1 to 3, so the default value 0 has no name.
 */
namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum LoanAutopayType
{
	Card = 1,
	ACH = 2,
	RCC = 3
}
