/*
 * Workflow event that also identifies the component it concerns.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow;

public interface IWorkflowComponentEvent : IWorkflowEvent
{
	Guid ComponentId { get; }
}
