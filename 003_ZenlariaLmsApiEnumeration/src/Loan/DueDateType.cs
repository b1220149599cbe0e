/*
 * Ways a loan due date is set, backed by ushort, each with display text; values run 1 to 5 with no
 * zero member.
 */
using System.ComponentModel;
namespace Zenlaria.Lms.Api.Enumeration.Loan
{
    public enum DueDateType : ushort
    {
        [Description("N Days")]
        Ndays = 1,
        [Description("Pay Dates")]
        PayDates = 2,
        [Description("Monthly")]
        Monthly = 3,
        [Description("User Entered")]
        UserEntered = 4,
        [Description("Selected Frequency")]
        SelectedFrequency = 5,
    }
}
