/*
 * Lead states numbered implicitly from None 0 to Ineligible 16, so inserting a member shifts every
 * later number.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum ExternalLeadStatusType {
	[Description("Default Value")]
	None = 0,
	[Description("New")]
	NewLead,
	[Description("In Progress")]
	InProgress,
	[Description("Pending eSig")]
	PendingESig,
	[Description("Pending Review")]
	PendingReview,
	[Description("Approved for Funding")]
	ApprovedForFunding,
	/// <summary>
	/// Funded, Denied, and Expired through Incomplete have no DescriptionAttribute, so reflection
	/// finds no label for 6, 7 and 9 to 12.
	/// </summary>
	Funded,
	Denied,
	[Description("Fraud/Escalation")]
	FraudSuspected,
	Expired,
	Resubmitted,
	Withdrawn,
	Incomplete,
	[Description("Funding Failed")]
	FundingFailed,
	[Description("Veritec Failed")]
	VeritecFailed,
	[Description("Application Pending")]
	ApplicationPending,
	[Description("Ineligible")]
	Ineligible
}
