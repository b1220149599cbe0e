namespace Zenlaria.App.Components.Enumeration;

/// <summary>
/// Enum representing the scheduling period intervals.
/// </summary>
public enum SchedulePeriod
{
    /// <summary>
    /// No scheduling period.
    /// </summary>
    None,

    /// <summary>
    /// Daily scheduling period.
    /// </summary>
    Daily,

    /// <summary>
    /// Weekly scheduling period.
    /// </summary>
    Weekly,

    /// <summary>
    /// Monthly scheduling period.
    /// </summary>
    Monthly,

    /// <summary>
    /// Yearly scheduling period.
    /// </summary>
    Yearly
}
