/*
 * Pay frequencies numbered 1 to 4, each with a display Description; the default value 0 names no
 * member.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

public enum AlternatePayFrequencyPattern
{
    [Description("Weekly")]
    Weekly = 1,

    [Description("Bi-Weekly")]
    BiWeekly = 2,

    [Description("Semi-Monthly")]
    SemiMonthly = 3,

    [Description("Monthly")]
    Monthly = 4,
}
