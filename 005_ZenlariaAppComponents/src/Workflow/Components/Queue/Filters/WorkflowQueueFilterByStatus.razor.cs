using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Queue.Filters;

/// <summary>
/// Component that displays a list of workflow statuses to filter by.
/// </summary>
public class WorkflowQueueFilterByStatus : ComponentBase
{
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = null!;

    /// <summary>
    /// 2-way binding for the selected Ids of the workflow statuses to filter by.
    /// </summary>
    [Parameter]
    public List<uint> Value { get; set; } = new List<uint>();

    /// <summary>
    /// Fires after the value is changed.
    /// </summary>
    [Parameter]
    public EventCallback<List<uint>> ValueChanged { get; set; }

    /// <summary>
    /// Internal helper binding to improve the invoke event handling.
    /// </summary>
    private List<uint> BoundValue
    {
        // Returns the parent's list as it is; the selection lives only in the parent.
        get => this.Value;
        // The setter forwards the new ids to the parent without storing them, and the returned
        // task is not awaited.
        set => this.ValueChanged.InvokeAsync(value);
    }

    [Inject]
    private IWorkflowProvider WorkflowProvider { get; set; } = null!;

    /// <summary>
    /// All the available workflow statuses.
    /// </summary>
    private List<WorkflowStatus> WorkflowStatuses { get; set; } = new List<WorkflowStatus>();

    /// <summary>
    /// Fetch all the statuses so they can be displayed in the component.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // The options stay empty until the statuses are loaded.
        this.WorkflowStatuses = await this.WorkflowProvider.GetWorkflowStatuses();
    }

    /// <inheritdoc />
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", "WorkflowFilterByType");
        builder.AddAttribute(2, "class", "component");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "component-title");
        builder.OpenElement(5, "label");
        builder.AddContent(6, this.Lang["workflow_queue_filter_status"].Value);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "p-2");
        builder.AddAttribute(9, "style", "margin-bottom: 0;");
        builder.OpenComponent<TelerikMultiSelect<WorkflowStatus, uint>>(10);
        builder.AddComponentParameter(11, "Data", this.WorkflowStatuses);
        builder.AddComponentParameter(12, "TextField", "DisplayName");
        // "StatusId" and "DisplayName" must match properties on WorkflowStatus, because they are
        // resolved by name.
        builder.AddComponentParameter(13, "ValueField", "StatusId");
        builder.AddComponentParameter(14, "AutoClose", false);
        builder.AddComponentParameter(15, "Placeholder", this.Lang["workflow_queue_filter_status_placeholder"].Value);
        builder.AddComponentParameter(16, "Width", "100%");
        builder.AddComponentParameter(17, "Filterable", true);
        builder.AddComponentParameter(18, "Value", this.BoundValue);
        builder.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<List<uint>>(this, (List<uint> ids) => this.BoundValue = ids));
        builder.AddComponentParameter(20, "ValueExpression", (Expression<Func<List<uint>>>)(() => this.BoundValue));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }
}
