/*
 * Application states with display labels, numbered 0 to 9 explicitly, plus one implicit value.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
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
	/// <summary>
	/// PreQualification has no explicit value, so it takes 10, one past OfferNotPresented at 9.
	/// </summary>
	[Description("Pre-Qualification")]
	PreQualification
}
