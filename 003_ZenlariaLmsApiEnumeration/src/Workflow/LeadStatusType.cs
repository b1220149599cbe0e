/*
 * Lead statuses from None at 0 to Ineligible at 16, each with a Description giving the text shown
 * for it.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Workflow;

public enum LeadStatusType
{
    /// <summary>
    /// None is 0, so an unset field reads as this Default Value status.
    /// </summary>
    [Description("Default Value")]
    None = 0,

    [Description("New")]
    NewLead = 1,

    [Description("In Progress")]
    InProgress = 2,

    [Description("Pending eSig")]
    PendingESig = 3,

    [Description("Pending Review")]
    PendingReview = 4,

    [Description("Approved for Funding")]
    ApprovedForFunding = 5,

    [Description("Funded")]
    Funded = 6,

    [Description("Denied")]
    Denied = 7,

    /// <summary>
    /// The Description reads Fraud/Escalation while the member is FraudSuspected, so lookups by
    /// text and by name differ.
    /// </summary>
    [Description("Fraud/Escalation")]
    FraudSuspected = 8,

    [Description("Expired")]
    Expired = 9,

    [Description("Resubmitted")]
    Resubmitted = 10,

    [Description("Withdrawn")]
    Withdrawn = 11,

    [Description("Incomplete")]
    Incomplete = 12,

    [Description("Funding Failed")]
    FundingFailed = 13,

    [Description("Veritec Failed")]
    VeritecFailed = 14,

    [Description("Application Pending")]
    ApplicationPending = 15,

    [Description("Ineligible")]
    Ineligible = 16
}
