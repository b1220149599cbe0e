/*
 * Lists where a workflow navigator's queue comes from.
 */
namespace Zenlaria.App.Components.Workflow;

public enum WorkflowNavigatorQueueSource
{
    /// <summary>
    /// Only this member has an explicit value, so CustomerTab is 1 and ActivityQueue 2.
    /// </summary>
    WorkflowQueue = 0,
    CustomerTab,
    ActivityQueue
}
