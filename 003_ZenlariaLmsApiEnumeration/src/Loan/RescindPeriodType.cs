/*
 * Units for a rescission window: hours, business days or calendar days. None is 0.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum RescindPeriodType {
    [Description("None")]
    None = 0,
    [Description("Hours")]
    Hours = 1,
    [Description("Business Days")]
    BusinessDays = 2,
    [Description("Calendar Days")]
    CalendarDays = 3
}
