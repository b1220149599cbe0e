/*
 * Three implicitly numbered values: None 0, Bank 1, Card 2.
 */
namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum PaymentType {
	None,
	Bank,
	Card,
}
