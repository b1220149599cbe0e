namespace Zenlaria.App.Components.WorkflowDefinitions;

/// <summary>
/// Information about a selectable component.
/// </summary>
public class SelectableComponentInformation
{
    /// <summary>
    /// Values are set once here; the properties have no setters.
    /// </summary>
    public SelectableComponentInformation(string componentGroup, string componentName, string componentType)
    {
        // Used as the grouping key in the dropdown, so items with the same group are listed
        // together.
        ComponentGroup = componentGroup;
        ComponentName = componentName;
        ComponentType = componentType;
    }

    /// <summary>
    /// The component group, used in the dropdown grouping.
    /// </summary>
    public string ComponentGroup { get; }

    /// <summary>
    /// The component name.
    /// </summary>
    public string ComponentName { get; }

    /// <summary>
    /// The type of component.
    /// </summary>
    public string ComponentType { get; }
}
