/*
 * Names the account relationship codes for a report, each with DescriptionAttribute display text
 * and an implicit value counted from zero.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Reports
{
    /// <summary>
    /// ECOA code attributes.
    /// </summary>
    public enum ECOA
    {
        /// <summary>
        /// Value 0, so an unset ECOA field reads as undesignated; deceased is 8.
        /// </summary>
        [Description("Undesignated")]
        undesignated,

        [Description("Individual")]
        individual,

        [Description("Joint Contract Liability")]
        jointContractLiability,

        [Description("Authorized User")]
        authorizedUser,

        [Description("Participant")]
        participant,

        [Description("CoSigner")]
        coSigner,

        [Description("Primary")]
        primary,

        [Description("Terminated")]
        terminated,

        [Description("Deceased")]
        deceased,
    }
}
