using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.Workflow;

namespace Zenlaria.App.Components.Workflow.Components.Queue.Filters;

/// <summary>
/// Component that displays a list of workflow definitions to filter by.
/// </summary>
public class WorkflowQueueFilterByDefinition : ComponentBase
{
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = null!;

    /// <summary>
    /// 2-way binding for the selected Ids of the workflow definitions to filter by.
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
        // Reading passes the parent's list through unchanged; this component keeps no selection of
        // its own.
        get => this.Value;
        // The setter does not store the value; it only forwards it to the parent, and the new list
        // comes back through the Value parameter on the next render. The returned task is not
        // awaited.
        set => this.ValueChanged.InvokeAsync(value);
    }

    [Inject]
    private IWorkflowDefinitionProvider WorkflowDefinitionProvider { get; set; } = null!;

    /// <summary>
    /// All the available workflow definitions.
    /// </summary>
    private List<WorkflowDefinitionListItem> WorkflowDefinitions { get; set; } = new List<WorkflowDefinitionListItem>();

    /// <summary>
    /// Fetch all the definitions so they can be displayed in the component.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Until this call completes, the multiselect renders with an empty list of options.
        this.WorkflowDefinitions = await this.WorkflowDefinitionProvider.GetDefinitionList(false);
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
        builder.AddContent(6, this.Lang["workflow_queue_filter_definition"].Value);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "p-2");
        builder.AddAttribute(9, "style", "margin-bottom: 0;");
        builder.OpenComponent<TelerikMultiSelect<WorkflowDefinitionListItem, uint>>(10);
        builder.AddComponentParameter(11, "Data", this.WorkflowDefinitions);
        // These names must match properties on WorkflowDefinitionListItem, because the multiselect
        // resolves them by name.
        builder.AddComponentParameter(12, "TextField", "WorkflowDefinitionName");
        builder.AddComponentParameter(13, "ValueField", "WorkflowDefinitionId");
        builder.AddComponentParameter(14, "AutoClose", false);
        builder.AddComponentParameter(15, "Placeholder", this.Lang["workflow_queue_filter_definition_placeholder"].Value);
        builder.AddComponentParameter(16, "Width", "100%");
        builder.AddComponentParameter(17, "Filterable", true);
        builder.AddComponentParameter(18, "Value", this.BoundValue);
        builder.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<List<uint>>(this, (List<uint> ids) => this.BoundValue = ids));
        // The expression points at BoundValue so the multiselect binds to the forwarding property,
        // not to a stored field.
        builder.AddComponentParameter(20, "ValueExpression", (Expression<Func<List<uint>>>)(() => this.BoundValue));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }
}
