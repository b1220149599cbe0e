namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// PropertyConditionType
/// </summary>
public enum PropertyConditionType
{
    /// <summary>
    /// Excellent
    /// </summary>
    Excellent = 1,
    /// <summary>
    /// Fair
    /// </summary>
    Fair = 3,
    /// <summary>
    /// Good
    /// </summary>
    Good = 2,
    /// <summary>
    /// Poor
    /// </summary>
    Poor = 4
}
