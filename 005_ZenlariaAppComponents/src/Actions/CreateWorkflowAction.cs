using Microsoft.AspNetCore.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Workflow;
using Zenlaria.Shared.Api.Models.Actions;
using Zenlaria.Shared.Api.Models.Workflow;

namespace Zenlaria.App.Components.Actions;

/// <summary>
/// Action class for creating a new workflow based on provided data and navigating to the workflow page.
/// </summary>
public class CreateWorkflowAction : IAction<CreateWorkflow>
{
    private readonly IWorkflowProvider workflowProvider;
    private readonly NavigationManager navigationManager;

    /// <summary>
    /// Initializes a new instance of the CreateWorkflowAction class with the specified workflow provider and navigation manager.
    /// </summary>
    /// <param name="workflowProvider">The workflow provider.</param>
    /// <param name="navigationManager">The navigation manager.</param>
    public CreateWorkflowAction(IWorkflowProvider workflowProvider, NavigationManager navigationManager)
    {
        this.workflowProvider = workflowProvider ?? throw new ArgumentNullException(nameof(workflowProvider)); 
        this.navigationManager = navigationManager ?? throw new ArgumentNullException(nameof(navigationManager)); 
    }

    /// <summary>
    /// Invokes the action to create a new workflow based on the provided data and navigates to the workflow page.
    /// </summary>
    /// <param name="context">The action host context.</param>
    /// <param name="data">The action data containing information for creating the workflow.</param>
    /// <returns>Task representing the asynchronous operation.</returns>
    public async Task Invoke(ActionHostContext context, CreateWorkflow data)
    {
        // The definition ID and attachment points go to the server; the customer ID is only used
        // to build the URL afterwards.
        var request = new CreateWorkflowRequest()
        {
            WorkflowDefinitionId = data.WorkflowDefinitionId,
            Attachments = data.AttachmentPoints
        };

        // Navigation waits for this call, so a failed creation leaves the user on the current
        // page.
        var workflowId = await this.workflowProvider.AddWorkflow(request);

        var navigator = new WorkflowNavigator();
        // The open always records the activity queue as the source, whatever page the action was
        // started from.
        this.navigationManager.NavigateTo(
            navigator.GetOpenWorkflowUrl(data.CustomerId, workflowId, WorkflowNavigatorQueueSource.ActivityQueue));
    }
}
