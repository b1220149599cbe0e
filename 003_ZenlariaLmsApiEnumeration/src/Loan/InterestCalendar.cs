/*
 * Interest day-count conventions; for example, 30/360 treats each month as 30 days of a 360-day
 * year. NotSpecified is 0.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum InterestCalendar {
    [Description("Not Specified")]
    NotSpecified = 0,
    [Description("30 / 360")]
    Days30to360 = 1,
    [Description("365 / 365")]
    Actual365to365 = 2,
    [Description("365 / 360")]
    Actual365to360 = 3
}
