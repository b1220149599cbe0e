/*
 * V2 application form fields numbered 1 to 53, with label text in Description. Names and numbers
 * match the first 53 members of ApplicationFieldType except LengthLivedHereYrs, so conversion by
 * number lines up for every member, while conversion by name fails for that one. No member is 0,
 * so default(ApplicationField) has no name.
 */
using System.ComponentModel;

namespace Zenlaria.Shared.Api.Models.Application.V2.Enumeration
{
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

		[Description("Ssn/Id")]
		SsnId = 9,

		/// <summary>
		/// A separate member from SsnId at 9, with its own Confirm label.
		/// </summary>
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

		/// <summary>
		/// Paired with Password at 14 in the same way.
		/// </summary>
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

		/// <summary>
		/// The label is Zip here but Zipcode in ApplicationFieldType.
		/// </summary>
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
		/// Years counterpart of LengthLivedHereMonths at 27; it is named LengthLivedHereYears in
		/// ApplicationFieldType.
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

		/// <summary>
		/// Only gross pay exists here; ApplicationFieldType adds NetPay at 86.
		/// </summary>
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

		/// <summary>
		/// Separate from PhoneType at 7.
		/// </summary>
		[Description("Verification Phone Type")]
		VerificationPhoneType = 51,

		[Description("Time in the U.S.")]
		TimeInTheUs = 52,

		/// <summary>
		/// Last and highest member at 53; ApplicationFieldType continues past it from 54.
		/// </summary>
		[Description("Payday in the Last Six Months")]
		PaydayInLastSixMonths = 53
	}
}
