/*
 * Holds plain data for one ActionButtonMenu entry: the label and icon it shows, and the action
 * data passed to ActionInvoker when clicked.
 */
using Telerik.FontIcons;
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.App.Components.Actions;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
public class ActionButtonMenuItem
{
    public string? Text { get; set; }

    public FontIcon? Icon { get; set; }

    public IActionData? Arguments { get; set; }
}
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
