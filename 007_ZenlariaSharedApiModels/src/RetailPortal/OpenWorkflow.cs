/*
 * Action payload naming one workflow by id, usable as QueueItemAction arguments.
 */
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.Shared.Api.Models.RetailPortal;

public class OpenWorkflow : IActionData
{
    public uint WorkflowId { get; set; }
}
