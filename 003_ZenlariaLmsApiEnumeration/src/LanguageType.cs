/*
 * Language choices; NotSpecified is 0, so an unset value reads as NotSpecified.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

public enum LanguageType
{
    [Description("Not Specified")]
    NotSpecified = 0,
    [Description("English")]
    English = 1,
    [Description("Spanish")]
    Spanish = 2
}
