using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Workflow.Components.Queue.Filters;

/// <summary>
/// Component that displays a list of workflow types to filter by.
/// </summary>
public class WorkflowQueueFilterByType : ComponentBase
{
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = null!;

    /// <summary>
    /// 2-way binding for the selected type names.
    /// </summary>
    [Parameter]
    public List<string> Value { get; set; } = new List<string>();

    /// <summary>
    /// Fires after the value is changed.
    /// </summary>
    [Parameter]
    public EventCallback<List<string>> ValueChanged { get; set; }

    /// <summary>
    /// Internal helper binding to improve the invoke event handling.
    /// </summary>
    private List<string> BoundValue
    {
        // The selected type names come only from the parent's Value.
        get => this.Value;
        // Forwards the selection to the parent without keeping it and does not await the callback.
        set => this.ValueChanged.InvokeAsync(value);
    }

    [Inject]
    private IWorkflowProvider WorkflowProvider { get; set; } = null!;

    /// <summary>
    /// List of available workflow types.
    /// </summary>
    private List<string> WorkflowTypes { get; set; } = new List<string>();

    /// <summary>
    /// Fetch all the types so they can be displayed in the component.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // The types arrive as plain strings, so the multiselect items are strings.
        this.WorkflowTypes = await this.WorkflowProvider.GetWorkflowTypes();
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
        builder.AddContent(6, this.Lang["workflow_queue_filter_type"].Value);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "p-2");
        builder.AddAttribute(9, "style", "margin-bottom: 0;");
        builder.OpenComponent<TelerikMultiSelect<string, string>>(10);
        builder.AddComponentParameter(11, "Data", this.WorkflowTypes);
        // The data items are strings, so the "DisplayName" and "Value" field names do not refer to
        // properties on them.
        builder.AddComponentParameter(12, "TextField", "DisplayName");
        builder.AddComponentParameter(13, "ValueField", "Value");
        builder.AddComponentParameter(14, "AutoClose", false);
        builder.AddComponentParameter(15, "Placeholder", this.Lang["workflow_queue_filter_type_placeholder"].Value);
        builder.AddComponentParameter(16, "Width", "100%");
        builder.AddComponentParameter(17, "Filterable", true);
        builder.AddComponentParameter(18, "Value", this.BoundValue);
        builder.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<List<string>>(this, (List<string> types) => this.BoundValue = types));
        builder.AddComponentParameter(20, "ValueExpression", (Expression<Func<List<string>>>)(() => this.BoundValue));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }
}
