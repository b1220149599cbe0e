/*
 * Application form sections numbered 1 to 13 with display labels. Nothing is 0, so
 * default(ApplicationSection) has no name.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum ApplicationSection {
	[Description("General Information")]
	General = 1,
	[Description("Address Information")]
	Address = 2,
	[Description("Income Information")]
	Income = 3,
	[Description("Bank Account Information")]
	Bank = 4,
	[Description("Identification Information")]
	Identification = 5,
	[Description("Supplemental Information")]
	Supplemental = 6,
	[Description("Loan Request")]
	LoanRequest = 7,
	[Description("Consents & Disclosures")]
	ConsentsDisclosures = 8,
	[Description("Select Store Location")]
	SelectStoreLocation = 9,
	[Description("Personal Property Information")]
	PersonalPropertyInformation = 10,
	[Description("Vehicle Property Information")]
	VehiclePropertyInformation = 11,
	[Description("Pre-Qualification")]
	PreQualification = 12,
	/// <summary>
	/// This is 13, but ApplicationField.LoanApplicationLink is 113, so casting by value goes wrong:
	/// (ApplicationField)13 is UserName.
	/// </summary>
	[Description("Loan Application Link")]
	LoanApplicationLink = 13,
}
