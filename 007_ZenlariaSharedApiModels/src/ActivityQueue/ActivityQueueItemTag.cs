/*
 * Tag shown on a queue item, with an optional icon and tooltip.
 */
using Telerik.FontIcons;

namespace Zenlaria.Shared.Api.Models.ActivityQueue;

public class ActivityQueueItemTag
{
	public FontIcon? Icon { get; set; }
	public string? Tooltip { get; set; }
}
