using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The type of yes/no button group to be displayed.
/// </summary>
public enum YesNoButtonGroupOption
{
    /// <summary>
    /// Only display a single "Yes" option.
    /// </summary>
    [Description("generic_yes_capitalized")]
    YesOnly = 1,

    /// <summary>
    /// Display a "Yes" and "No" option.
    /// </summary>
    [Description("generic_yes_no_capitalized")]
    YesNo,

    /// <summary>
    /// Display a "Yes", "No", and "N/A" option.
    /// </summary>
    [Description("generic_yes_no_na_capitalized")]
    YesNoNA,
    Toggle = 4
}
