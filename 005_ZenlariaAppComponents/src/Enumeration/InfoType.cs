namespace Zenlaria.App.Components.Enumeration;

/// <summary>
/// Represents the different types of information levels.
/// </summary>
public enum InfoType
{
    /// <summary>
    /// No information or default state.
    /// </summary>
    None,

    /// <summary>
    /// Informational type, indicating general information.
    /// </summary>
    Information,

    /// <summary>
    /// Warning type, indicating a warning but not necessarily an error.
    /// </summary>
    Warning,

    /// <summary>
    /// Error type, indicating an error condition.
    /// </summary>
    Error
}
