namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The type of LMS Style Preference
/// </summary>
public enum LmsStylePreferenceType
{
    /// <summary>
    /// Logo URL
    /// </summary>
    LogoUrl,

    /// <summary>
    /// Color 1
    /// </summary>
    Color1,

    /// <summary>
    /// Color 2
    /// </summary>
    Color2,

    /// <summary>
    /// Color 3
    /// </summary>
    Color3
}
