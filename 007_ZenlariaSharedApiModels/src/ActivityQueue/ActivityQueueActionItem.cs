/*
 * Action entry with a title, an optional font icon and any IActionData payload, such as the
 * Actions classes, as its arguments.
 */
using Telerik.FontIcons;
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.Shared.Api.Models.ActivityQueue;

public class ActivityQueueActionItem
{
	public string? Title { get; set; }
	public FontIcon? Icon { get; set; }
	public IActionData? Arguments { get; set; }
}
