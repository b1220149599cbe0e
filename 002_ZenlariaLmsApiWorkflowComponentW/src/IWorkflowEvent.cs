/*
 * Base event: the owning workflow id and an optional originating event id.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow;

public interface IWorkflowEvent
{
    uint WorkflowId { get; }
    Guid? OriginatingEventGuid { get; }
}
