/*
 * IActionData payload carrying a customer id and a workflow id.
 */
namespace Zenlaria.Shared.Api.Models.Actions;

public class OpenWorkflow : IActionData
{
	public uint CustomerId { get; set; }
	public uint WorkflowId { get; set; }
}
