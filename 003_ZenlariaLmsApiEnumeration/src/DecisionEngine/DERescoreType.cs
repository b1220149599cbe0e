/*
 * Outcomes of re-running a decision engine score on an application, each with display text; None
 * is zero.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.DecisionEngine
{
    public enum DERescoreType : int
    {
        [Description("None")]
        None = 0,
        [Description("Same Offers")]
        SameOffers = 1,
        [Description("No Offers")]
        NoOffers = 2,
        [Description("Changed Offers")]
        ChangedOffers = 3,
        /// <summary>
        /// The Description attribute at the end of the ChangedTerms line belongs to OnlyNewOffers
        /// on the next line, not to ChangedTerms.
        /// </summary>
        [Description("Changed Terms")]
        ChangedTerms = 4,[Description("Only New Offers")]
        OnlyNewOffers = 5,
        [Description("Think Finance Changed Offers")]
        ThinkFinanceChangedOffers = 6,
        /// <summary>
        /// RescoreFailed and NewLoanCreated carry no Description, unlike the members above.
        /// </summary>
        RescoreFailed = 7,
        NewLoanCreated = 8
    }
}
