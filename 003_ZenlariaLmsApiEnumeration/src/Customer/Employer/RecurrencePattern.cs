/*
 * How often an employer pay schedule repeats; None at zero is the default, followed by Daily,
 * Weekly and Monthly.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Customer.Employer
{
    public enum RecurrencePattern : int
    {
        [Description("None")]
        None = 0,
        [Description("Daily")]
        Daily = 1,
        [Description("Weekly")]
        Weekly = 2,
        [Description("Monthly")]
        Monthly = 3
    }
}
