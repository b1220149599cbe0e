/*
 * InStore is 0 and so is the default; ACH through Cash count 1 to 4.
 */
namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum DisbursementType {
	InStore = 0,
	ACH,
	Card,
	DirectPaymentToPartner,
	Cash
}
