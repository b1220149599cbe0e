/*
 * Holds the parameters for rendering one workflow component around ChildContent.
 */
using Microsoft.AspNetCore.Components;
using Telerik.Blazor.Components;
using Telerik.SvgIcons;
using Zenlaria.Shared.Workflow.Models;

using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

namespace Zenlaria.App.Components.Workflow.Components;

public partial class WorkflowComponentUI : ComponentBase, IToggleableComponent {

    protected override async Task OnInitializedAsync() {
        await base.OnInitializedAsync();
    }

    [Parameter]
    public bool Enabled { get; set; } = true;

    [Parameter]
    public WorkflowContext WorkflowContext { get; set; }

    /// <summary>
    /// Falls back to a new ChecklistStep when no component is passed.
    /// </summary>
    [Parameter]
    public IWorkflowComponent Component { get; set; } = new ChecklistStep();

    [Parameter]
    public RenderFragment ChildContent { get; set; }
}
