namespace Zenlaria.App.Components.Enumeration;

/// <summary>
/// Represents the different types of headers used in a component.
/// </summary>
public enum HeaderType
{
    /// <summary>
    /// No header.
    /// </summary>
    None,

    /// <summary>
    /// Header for the entire component container.
    /// </summary>
    ComponentContainer,

    /// <summary>
    /// Header for a specific component within a container.
    /// </summary>
    Component
}
