/*
 * Application form sections numbered 1 to 13, with display labels in Description; Unknown at 0 has
 * no label and is the default. V2 ApplicationSection reuses these numbers but leaves out Unknown
 * and 10 to 12.
 */
using System.ComponentModel;

namespace Zenlaria.Shared.Api.Models.Application
{
	public enum ApplicationSectionType
	{
		Unknown = 0,
		[Description("General Information")]
		General = 1,
		[Description("Address Information")]
		Address = 2,
		[Description("Income Information")]
		Income = 3,
		/// <summary>
		/// Labelled Account &amp; Card Information, where V2 uses Bank Account Information.
		/// </summary>
		[Description("Account & Card Information")]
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
		[Description("Loan Application Link")]
		LoanApplicationLink = 13
	}
}
