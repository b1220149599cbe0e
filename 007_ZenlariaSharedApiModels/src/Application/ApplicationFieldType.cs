/*
 * Numbers each application form field, from Unknown at 0 up to LoanApplicationLink at 113, and
 * attaches label text through Description, which callers can read by reflection. Each number is
 * explicit, so changing one changes what every stored or transmitted value maps to. Members 1 to
 * 53 share their numbers, and all but LengthLivedHereYears their names, with V2 ApplicationField;
 * members 54 and above exist only here. Labels are not unique, so a label alone cannot identify a
 * member.
 */
using System.ComponentModel;

namespace Zenlaria.Shared.Api.Models.Application
{
	public enum ApplicationFieldType
	{
		/// <summary>
		/// Zero, so a default or missing value reads as Unknown rather than as any real field.
		/// </summary>
		[Description("Unknown")]
		Unknown = 0,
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
		/// Separate from SsnId at 9; the Confirm members here and at 15 are distinct fields with
		/// their own numbers.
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
		/// Labelled Zipcode here but Zip in V2 ApplicationField, so labels differ even where
		/// numbers match.
		/// </summary>
		[Description("Zipcode")]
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
		/// V2 calls this LengthLivedHereYrs, so Enum.Parse by name fails across the two enums,
		/// while a numeric cast of 26 matches.
		/// </summary>
		[Description("Length Lived Here (Yrs)")]
		LengthLivedHereYears = 26,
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
		/// <summary>
		/// The label begins with #, and V2 ApplicationField uses the same label.
		/// </summary>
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
		/// First number past the V2 range; from here up to 113 no member has a V2 counterpart.
		/// </summary>
		[Description("Total MonthlyExpenses Except Rent or Mortgage")]
		TotalMonthlyExpensesExcludingRentAndMortgage = 54,
		[Description("Current Bank Balance")]
		BankBalance = 55,
		[Description("Do you have a bank account")]
		DoYouHaveBankAccount = 56,
		[Description("Select state for funding Location")]
		LocationState = 57,
		[Description("Select your store for funding & ID verification")]
		LocationStore = 58,
		/// <summary>
		/// The Make and Model labels recur at 75 and 76 for vehicles; only the member name tells
		/// personal from vehicle.
		/// </summary>
		[Description("Make")]
		PersonalPropertyMake = 59,
		[Description("Model")]
		PersonalPropertyModel = 60,
		[Description("Serial #")]
		PersonalPropertySerialNum = 61,
		[Description("Location of Property (Address Line 1)")]
		PersonalPropertyAddressOne = 62,
		[Description("Location of Property (Address Line 2)")]
		PersonalPropertyAddressTwo = 63,
		[Description("Location of Property (State)")]
		PersonalPropertyState = 64,
		[Description("Location of Property (City)")]
		PersonalPropertyCity = 65,
		[Description("Location of Property (Zip)")]
		PersonalPropertyZip = 66,
		[Description("Location of Property (County)")]
		PersonalPropertyCounty = 67,
		/// <summary>
		/// Numbers do not follow sections: this residence field sits inside the personal property
		/// run from 59 to 70.
		/// </summary>
		[Description("Minimum Length of Residence Required (Minimum Residence)")]
		ResidenceLength = 68,
		[Description("Estimated Value")]
		PersonalPropertyEstimatedValue = 69,
		[Description("Condition")]
		PersonalPropertyCondition = 70,
		/// <summary>
		/// Likewise, this account field at 71 sits between the personal property run and the
		/// vehicle run that starts at 72.
		/// </summary>
		[Description("Account Open Date")]
		AccountOpenDate = 71,
		[Description("VIN #")]
		VehiclePropertyVin = 72,
		[Description("Vehicle Type")]
		VehiclePropertyType = 73,
		[Description("Year")]
		VehiclePropertyYear = 74,
		[Description("Make")]
		VehiclePropertyMake = 75,
		[Description("Model")]
		VehiclePropertyModel = 76,
		[Description("Color")]
		VehiclePropertyColor = 77,
		[Description("Mileage")]
		VehiclePropertyMileage = 78,
		[Description("Title Number")]
		VehiclePropertyTitleNumber = 79,
		[Description("Tag Number")]
		VehiclePropertyTagNumber = 80,
		[Description("Tag State")]
		VehiclePropertyTagState = 81,
		[Description("Tag County")]
		VehiclePropertyTagCounty = 82,
		[Description("Amount Owed")]
		VehiclePropertyAmountOwed = 83,
		[Description("Insurance Coverage")]
		VehiclePropertyInsuranceCoverage = 84,
		[Description("Exempt")]
		VehiclePropertyExempt = 85,
		/// <summary>
		/// NetPay at 86 is separate from GrossPay at 32 and from PreQualNetPay at 106.
		/// </summary>
		[Description("Net Pay")]
		NetPay = 86,
		[Description("Use Instant Bank Verification Option")]
		BankInstantVerficationOption = 87,
		/// <summary>
		/// Members 88 to 109 form the PreQual block, and each is distinct from its general twin,
		/// e.g. PreQualFirstName at 88 versus FirstName at 1.
		/// </summary>
		[Description("PreQual First Name")]
		PreQualFirstName = 88,
		[Description("PreQual Middle Name")]
		PreQualMiddleName = 89,
		[Description("PreQual Last Name")]
		PreQualLastName = 90,
		[Description("PreQual Suffix")]
		PreQualSuffix = 91,
		[Description("PreQual Birthdate")]
		PreQualBirthDate = 92,
		[Description("PreQual Phone #")]
		PreQualPhone = 93,
		[Description("PreQual Email Address")]
		PreQualEmailAddress = 94,
		[Description("PreQual SSN")]
		PreQualSsn = 95,
		/// <summary>
		/// The last four digits are their own member at 96, apart from the full PreQualSsn at 95.
		/// </summary>
		[Description("PreQual SSN last 4 digits")]
		PreQualSsnLast4 = 96,
		[Description("PreQual ID Type")]
		PreQualIdType = 97,
		[Description("PreQual State in ID")]
		PreQualStateInId = 98,
		[Description("PreQual State of Residence")]
		PreQualStateOfResidence = 99,
		[Description("PreQual ID Number")]
		PreQualIdNumber = 100,
		/// <summary>
		/// Confirmation counterpart of PreQualIdNumber at 100, just as ConfirmSsnId pairs with
		/// SsnId.
		/// </summary>
		[Description("PreQual Confirm ID Number")]
		PreQualConfirmIdNumber = 101,
		[Description("PreQual Partner Customer ID")]
		PreQualPartnerCustomerId = 102,
		[Description("PreQual Requested Loan Amount")]
		PreQualRequestedLoanAmount = 103,
		[Description("PreQual Purpose of Loan")]
		PreQualPurposeOfLoan = 104,
		[Description("PreQual Monthly Income")]
		PreQualMonthlyIncome = 105,
		[Description("PreQual Net Pay")]
		PreQualNetPay = 106,
		[Description("PreQual Referral Code/Promo Code")]
		PreQualReferralCodePromoCode = 107,
		[Description("PreQual Phone Type")]
		PreQualPhoneType = 108,
		[Description("PreQual Verification Phone Type")]
		PreQualVerificationPhoneType = 109,
		/// <summary>
		/// A bank field numbered after the PreQual block, like the vehicle fields at 111 and 112.
		/// </summary>
		[Description("Add Cards")]
		BankAddCards = 110,
		[Description("Secure Property")]
		VehiclePropertySecureProperty = 111,
		[Description("Image Upload")]
		VehiclePropertyImageUpload = 112,
		/// <summary>
		/// Highest value; its name matches the LoanApplicationLink section at 13 in
		/// ApplicationSectionType.
		/// </summary>
		[Description("Send Loan Application Link")]
		LoanApplicationLink = 113
	}
}
