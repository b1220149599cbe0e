/*
 * Approval results from a scoring check, each with display text; ScoreNotReturned is zero, so an
 * unset field reads as no score.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.DecisionEngine.TrustScience
{
    public enum ApprovalType : int
    {
        [Description("Score not returned")]
        ScoreNotReturned = 0,
        [Description("Approved")]
        Approved = 1,
        [Description("In Review")]
        InReview = 2,
        [Description("Rejected")]
        Rejected = 3
    }
}
