/*
 * IActionData payload carrying a customer id, a workflow definition id and optional attachment
 * points.
 */
using Zenlaria.Shared.Api.Models.Workflow;

namespace Zenlaria.Shared.Api.Models.Actions;

public class CreateWorkflow : IActionData
{
	public uint CustomerId { get; set; }
	public uint WorkflowDefinitionId { get; set; }
	public WorkflowAttachmentPoint[]? AttachmentPoints { get; set; }
}
