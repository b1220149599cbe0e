using Microsoft.AspNetCore.Components;
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.App.Components.Actions;

/// <summary>
/// Action class for opening a workflow associated with a customer.
/// </summary>
public class OpenWorkflowAction : IAction<OpenWorkflow>
{
    private readonly NavigationManager navigationManager;

    /// <summary>
    /// Initializes a new instance of the OpenWorkflowAction class with the specified navigation manager.
    /// </summary>
    /// <param name="navigationManager">The navigation manager.</param>
    public OpenWorkflowAction(NavigationManager navigationManager) 
    {
        this.navigationManager = navigationManager ?? throw new ArgumentNullException(nameof(navigationManager));
    }

    /// <summary>
    /// Invokes the action to open the workflow associated with the specified data.
    /// </summary>
    /// <param name="context">The action host context.</param>
    /// <param name="data">The action data containing information about the customer and workflow.</param>
    /// <returns>Task representing the asynchronous operation.</returns>
    public Task Invoke(ActionHostContext context, OpenWorkflow data)
    {
        // For example customer 42 and workflow 7 give customernew/42/workflow/7.
        var openWorkflowUrl = $"customernew/{data.CustomerId}/workflow/{data.WorkflowId}";
        this.navigationManager.NavigateTo(openWorkflowUrl);

        return Task.CompletedTask;
    }
}
