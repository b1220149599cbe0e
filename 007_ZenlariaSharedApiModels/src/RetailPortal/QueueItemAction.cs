/*
 * A titled, iconed action whose Arguments hold any IActionData payload, such as OpenWorkflow or
 * BeginMobileMoney.
 */
using Telerik.FontIcons;
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.Shared.Api.Models.RetailPortal;

public class QueueItemAction
{
    public string? Title { get; set; }

    public FontIcon Icon { get; set; }

    public IActionData? Arguments { get; set; }
}
