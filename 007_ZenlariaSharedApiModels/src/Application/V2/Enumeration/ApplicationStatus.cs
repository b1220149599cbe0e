/*
 * Application states with display labels, with None at 0 as the default. Names and labels differ
 * in places: AppCreated reads Application Created and InPreQual reads Pre-Qualification, so a text
 * lookup has to use the label, not the name.
 */
using System.ComponentModel;

namespace Zenlaria.Shared.Api.Models.Application.V2.Enumeration
{
	public enum ApplicationStatus
	{
		[Description("None")]
		None = 0,
		[Description("In Progress")]
		InProgress = 1,
		[Description("Offer Submitted")]
		OfferSubmitted = 2,
		[Description("Withdrawn")]
		Withdrawn = 3,
		[Description("Application Submitted")]
		ApplicationSubmitted = 4,
		[Description("Submit Error")]
		SubmitError = 5,
		[Description("Expired")]
		Expired = 6,
		[Description("Application Created")]
		AppCreated = 7,
		[Description("Denied")]
		Denied = 8,
		[Description("Offer not Presented")]
		OfferNotPresented = 9,
		[Description("Pre-Qualification")]
		InPreQual = 10
	}
}
