/*
 * Six funding kinds numbered implicitly, from None at 0 to Cash at 5.
 */
namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum FundingType {
	None,
	Bank,
	Card,
	DirectPaymentToPartner,
	Check,
	Cash
}
