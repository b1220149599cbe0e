namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The answer for a yes/no alert field.
/// </summary>
public enum YesNoType
{
    /// <summary>
    /// Not yes or not applicable, i.e. "No."
    /// </summary>
    No = 1,

    /// <summary>
    /// Yes.
    /// </summary>
    Yes = 2,

    /// <summary>
    /// Not applicable
    /// </summary>
    NA = 3,
    PaperFile = 4
}
