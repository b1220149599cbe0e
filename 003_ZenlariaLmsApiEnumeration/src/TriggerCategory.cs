namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Trigger Categories
/// </summary>
public enum TriggerCategory
{
    /// <summary>
    /// Default
    /// </summary>
    NotSpecified = 0,
    /// <summary>
    /// Marketing
    /// </summary>
    Marketing,
    /// <summary>
    /// Business
    /// </summary>
    Business,
    /// <summary>
    /// Privacy
    /// </summary>
    Privacy
}
