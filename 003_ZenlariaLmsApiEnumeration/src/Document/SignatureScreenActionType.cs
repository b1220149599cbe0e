/*
 * Actions a signing screen can carry out, backed by short; None is zero.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Document
{
    public enum SignatureScreenActionType : short
    {
        [Description("None")]
        None = 0,
        [Description("Void Loan")]
        VoidLoan = 1,
        [Description("ACH Opt Out")]
        AchOptOut = 2,
        /// <summary>
        /// The description says only Opt Out, though the member is CommunicationOptOut; AchOptOut
        /// above has its own text.
        /// </summary>
        [Description("Opt Out")]
        CommunicationOptOut = 3,
        [Description("Opt In")]
        CommunicationOptIn = 4,
        [Description("Work Phone - Do not Contact")]
        WorkPhoneDoNotContact = 5
    }
}
