/*
 * Kinds of loan fee, backed by short, each with display text; NoneSpecified at zero is the
 * default.
 */
using System.ComponentModel;
namespace Zenlaria.Lms.Api.Enumeration.Loan
{
    public enum FeeType : short
    {
        [Description("Not Specified")]
        NoneSpecified = 0,
        [Description("Pre-Computed")]
        PreComputed = 1,
        [Description("Daily")]
        Daily = 2,

        [Description("Pre-Paid Prin +")]
        PrePaid_Principal_Add = 3,
        /// <summary>
        /// The prepaid pairs are not adjacent numbers: principal add and subtract are 3 and 6,
        /// finance charge add and subtract are 5 and 11.
        /// </summary>
        [Description("Pre-Paid Prin -")]
        PrePaid_Principal_Subtract = 6,
        [Description("Pre-Paid FC +")]
        PrePaid_FinanceCharge_Add = 5,
        /// <summary>
        /// Late at 4 is listed after 3, 6 and 5, so source order is not numeric order;
        /// Enum.GetValues returns the members sorted by value, not as written.
        /// </summary>
        [Description("Late")]
        Late = 4,
        [Description("NSF Fee")]
        NSFFee = 7,
        [Description("Triggered Fee")]
        Triggered = 8,
        [Description("Deferral Fee")]
        Deferral = 9,
        [Description("Annual Fee")]
        Annual = 10,
        [Description("Pre-Paid FC -")]
        PrePaid_FinanceCharge_Subtract = 11,
    }
}
