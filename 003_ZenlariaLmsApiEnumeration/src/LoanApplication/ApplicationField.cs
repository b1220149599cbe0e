/*
 * Identifies each input on a loan application form, from name and contact details through address,
 * income, bank, ID and household facts, with the label shown for it. Values 1 to 53 are
 * consecutive, and LoanApplicationLink jumps to 113. Nothing is numbered 0, so
 * default(ApplicationField) is an unnamed value that Enum.IsDefined rejects.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum ApplicationField
{

	[Description("First Name")]
	FirstName = 1,
	[Description("Middle Name")]
	MiddleName = 2,
	[Description("Last Name")]
	LastName = 3,
	[Description("Suffix")]
	Suffix = 4,
	[Description("Email")]
	Email = 5,
	[Description("Phone")]
	Phone = 6,
	[Description("Phone Type")]
	PhoneType = 7,
	[Description("Birthdate")]
	Birthdate = 8,
	/// <summary>
	/// SsnId 9 and ConfirmSsnId 10, like Password 14 and ConfirmPassword 15, are separate fields,
	/// so an entry and its confirmation carry different numbers.
	/// </summary>
	[Description("Ssn/Id")]
	SsnId = 9,
	[Description("Confirm Ssn/Id")]
	ConfirmSsnId = 10,
	[Description("Heard About")]
	HeardAbout = 11,
	[Description("Military")]
	Military = 12,
	[Description("User Name")]
	UserName = 13,
	[Description("Password")]
	Password = 14,
	[Description("Confirm Password")]
	ConfirmPassword = 15,
	[Description("Address Type")]
	AddressType = 16,
	[Description("Address")]
	Address = 17,
	[Description("Address Line 2")]
	AddressLine2 = 18,
	[Description("City")]
	City = 19,
	[Description("State")]
	State = 20,
	[Description("Zip")]
	Zip = 21,
	[Description("Ownership")]
	Ownership = 22,
	[Description("Mortgage Co / Landlord")]
	MortgageCoLandlord = 23,
	[Description("Mortgage Co / Landlord Phone")]
	MortgageCoLandlordPhone = 24,
	[Description("Monthly Payment")]
	MonthlyPayment = 25,
	/// <summary>
	/// Time at the address is two fields, years at 26 and months at 27, not one duration value.
	/// </summary>
	[Description("Length Lived Here (Yrs)")]
	LengthLivedHereYrs = 26,
	[Description("Length Lived Here (Months)")]
	LengthLivedHereMonths = 27,
	[Description("Income Type")]
	IncomeType = 28,
	[Description("Employer Name")]
	EmployerName = 29,
	[Description("Employment Start Date")]
	EmploymentStartDate = 30,
	[Description("Employer Phone Number")]
	EmployerPhoneNumber = 31,
	[Description("Gross Pay")]
	GrossPay = 32,
	[Description("Pay Frequency")]
	PayFrequency = 33,
	[Description("Last Pay Date")]
	LastPayDate = 34,
	[Description("Pay Method")]
	PayMethod = 35,
	[Description("Other Income Source")]
	OtherIncomeSource = 36,
	[Description("Bank Type")]
	BankType = 37,
	[Description("Routing Number")]
	RoutingNumber = 38,
	[Description("Account Number")]
	AccountNumber = 39,
	[Description("Bank Name")]
	BankName = 40,
	[Description("Id Type")]
	IdType = 41,
	[Description("Id Number")]
	IdNumber = 42,
	[Description("Id Issue Date")]
	IdIssueDate = 43,
	[Description("Id Expire Date")]
	IdExpireDate = 44,
	[Description("Id State")]
	IdState = 45,
	[Description("Marital Status")]
	MaritalStatus = 46,
	[Description("# of Dependents")]
	NumOfDependents = 47,
	[Description("Mode of Transportation")]
	ModeOfTransportation = 48,
	[Description("Amount Desired")]
	AmountDesired = 49,
	[Description("Purpose of Loan")]
	PurposeOfLoan = 50,
	[Description("Verification Phone Type")]
	VerificationPhoneType = 51,
	[Description("Time in the U.S.")]
	TimeInTheUs = 52,
	[Description("Payday in the Last Six Months")]
	PaydayInLastSixMonths = 53,
	/// <summary>
	/// 113 here, while ApplicationSection.LoanApplicationLink is 13; the two enums share the name
	/// but not the number.
	/// </summary>
	[Description("Send Loan Application Link")]
	LoanApplicationLink = 113,
}
