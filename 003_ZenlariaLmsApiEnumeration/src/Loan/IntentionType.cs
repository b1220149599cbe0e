/*
 * Two values: None is 0 and LoanPayment takes 1 implicitly.
 */
namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum IntentionType
{
	None = 0,
    LoanPayment,
}
