/*
 * V2 sections with display labels; numbers match ApplicationSectionType, with 10 to 12 skipped.
 */
using System.ComponentModel;

namespace Zenlaria.Shared.Api.Models.Application.V2.Enumeration
{
	public enum ApplicationSection
	{
		[Description("General Information")]
		General = 1,

		[Description("Address Information")]
		Address = 2,

		[Description("Income Information")]
		Income = 3,

		/// <summary>
		/// Labelled Bank Account Information, where ApplicationSectionType says Account &amp; Card
		/// Information.
		/// </summary>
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

		/// <summary>
		/// 13 equals ApplicationSectionType.LoanApplicationLink, so numeric casts between the two
		/// enums keep this section.
		/// </summary>
		[Description("Loan Application Link")]
		LoanApplicationLink = 13,
	}
}
