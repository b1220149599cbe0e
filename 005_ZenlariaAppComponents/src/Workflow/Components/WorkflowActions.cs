/*
 * Shows the actions for a workflow, keeping the chosen action's component string. A click stores
 * it and re-renders. The open action receives the workflow and a close callback, which clears the
 * choice and then notifies the parent through OnClose.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components;

public partial class WorkflowActions : ComponentBase, IToggleableComponent {

    /// <summary>
    /// Null when no action is open.
    /// </summary>
    string actionType;

    [Parameter]
    public bool Enabled { get; set; } = true;

    [Parameter]
    public IWorkflow Instance { get; set; } = default;

    [Parameter]
    public WorkflowContext WorkflowContext { get; set; }

    [Parameter]
    public EventCallback OnClose { get; set; }

    [Inject]
    private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

    [Inject]
    private IWorkflowProvider WorkflowProvider { get; set; }

        /// <summary>
        /// Rebuilt on each read, creating a new close callback every time.
        /// </summary>
        Dictionary<string, object> ActionParameters => new Dictionary<string, object> {
        { "Workflow", Instance},
        { "OnClose", EventCallback.Factory.Create(this, async () => {
            await OnActionClosed();
        }) }
    };
    void OnActionClicked(IWorkflowActionItem item) {
        actionType = item.ComponentString;
        StateHasChanged();
    }
    async Task OnActionClosed() {
        // Cleared before the parent is notified, so the action is already closed when OnClose
        // runs.
        actionType = null;
        await OnClose.InvokeAsync();
    }
}
