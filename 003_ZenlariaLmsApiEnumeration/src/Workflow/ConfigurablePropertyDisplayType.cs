namespace Zenlaria.Lms.Api.Enumeration.Workflow;

/// <summary>
/// None as 0 is the default value.
/// </summary>
public enum ConfigurablePropertyDisplayType
{
    None = 0,

    // Can display a string value
    TextBox = 1,

    // 255 character limit is set in UI
    TextArea = 2,

    // Intended usage for option sets
    DropDownList = 3,

    Condition = 4,

    Component = 5,

    CheckBox = 6,

    WorkflowHeader = 7
}
