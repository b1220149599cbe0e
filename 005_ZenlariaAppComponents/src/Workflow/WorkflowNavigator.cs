using Telerik.DataSource.Extensions;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.App.Components.Workflow.Components;

namespace Zenlaria.App.Components.Workflow;
/// <summary>
/// Provides utilities to manage navigation to and from a workflow page based on navigation state and queue source.
/// </summary>
public class WorkflowNavigator
{
    /// <summary>
    /// Gets or sets the source of the workflow queue which determines the navigation behavior.
    /// </summary>
    public WorkflowNavigatorQueueSource QueueSource { get; set; }

    /// <summary>
    /// Builds the URL of a workflow page for the given customer and workflow.
    /// </summary>
    /// <param name="customerId">The ID of the customer involved in the workflow.</param>
    /// <param name="workflowId">The ID of the workflow.</param>
    /// <param name="queueSource">The source of the navigation which indicates where the navigation originated from.</param>
    public string GetOpenWorkflowUrl(uint customerId, uint workflowId, WorkflowNavigatorQueueSource queueSource)
    {
        // The queue source travels in the query string so the workflow page can later choose where
        // to return.
        return $"customernew/{customerId}/workflow/{workflowId}?queueSource={queueSource}";
    }

    /// <summary>
    /// Determines the URL to return to when the workflow is closed, based on the queue source.
    /// </summary>
    /// <param name="customerId">The ID of the customer involved in the workflow.</param>
    public string GetWorkflowCloseReturnUrl(uint customerId)
    {
        // Any queue source other than the customer tab or activity queue returns to the general
        // workflow queue.
        return QueueSource switch
        {
            WorkflowNavigatorQueueSource.CustomerTab => $"customernew/{customerId}/workflow",
            WorkflowNavigatorQueueSource.ActivityQueue => "activity-queue",
            _ => "workflow/queue"
        };
    }
}
