using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Workflow.Components.Queue.Filters;

/// <summary>
/// Component that allows to filter by a partial name, used for the customer filtering.
/// </summary>
public class WorkflowQueueFilterByPartialName : ComponentBase
{
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = null!;

    /// <summary>
    /// 2-way data binding for the selected value.
    /// </summary>
    [Parameter]
    public string? Value { get; set; }

    /// <summary>
    /// Fires after the input value changes.
    /// </summary>
    [Parameter]
    public EventCallback<string?> ValueChanged { get; set; }

    /// <summary>
    /// Helper property that allows us to define custom behaviors that
    /// occur after the value changes in the UI.
    /// </summary>
    private string? BoundValue
    {
        // This mirrors the parent's value; no local copy is kept.
        get => Value;
        // Like the other filters, the setter only raises ValueChanged without awaiting it, so
        // Value changes only when the parent passes it back.
        set => ValueChanged.InvokeAsync(value);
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
        builder.AddContent(6, this.Lang["workflow_queue_filter_customername"].Value);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "p-2");
        builder.AddAttribute(9, "style", "margin-bottom: 0;");
        builder.OpenComponent<TelerikTextBox>(10);
        builder.AddComponentParameter(11, "Placeholder", this.Lang["workflow_queue_filter_customername_placeholder"].Value);
        builder.AddComponentParameter(12, "Width", "100%");
        builder.AddComponentParameter(13, "Value", this.BoundValue);
        builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<string>(this, (string name) => this.BoundValue = name));
        // The null-forgiving operator only satisfies the string expression type; Value may still
        // be null, in which case the text box shows empty.
        builder.AddComponentParameter(15, "ValueExpression", (Expression<Func<string>>)(() => this.BoundValue!));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }
}
