/*
 * A Telerik font icon with optional tooltip text, held in QueueItem.Tags.
 */
using Telerik.FontIcons;

namespace Zenlaria.Shared.Api.Models.RetailPortal;

public class QueueItemTag
{
    public FontIcon Icon { get; set; }

    public string? Tooltip { get; set; }
}
