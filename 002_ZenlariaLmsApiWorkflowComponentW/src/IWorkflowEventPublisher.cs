/*
 * Publishes a workflow event; the constraint admits only reference types implementing
 * IWorkflowEvent.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow;

public interface IWorkflowEventPublisher
{
    Task Publish<TWorkflowEvent>(TWorkflowEvent item, CancellationToken cancellationToken = default)
        where TWorkflowEvent : class, IWorkflowEvent;
}
