using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Newtonsoft.Json;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Queue.Filters;

/// <summary>
/// Wrapper component to display a form with all the available filters for the workflow queue.
/// The selected filters are saved in the user preferences.
/// </summary>
public class WorkflowQueueFilter : ComponentBase
{
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = null!;

    /// <summary>
    /// Two-way binding for the selected filter options.
    /// </summary>
    [Parameter]
    public WorkflowQueueFilterOptions Value { get; set; } = new WorkflowQueueFilterOptions();

    /// <summary>
    /// Fires after the filter value is changed.
    /// </summary>
    [Parameter]
    public EventCallback<WorkflowQueueFilterOptions> ValueChanged { get; set; }

    [Inject]
    private IUserPreferenceProvider UserPreferenceProvider { get; set; } = null!;

    /// <summary>
    /// Note: This component will and should load its value from
    /// the user preferences and not from any parameters.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // The preference key must match the key written in UpdateUserPreferences, or saved filters
        // are never read back.
        var preferences = await this.UserPreferenceProvider.GetPreference("workflow-queue-filter");
        // A missing or empty preference keeps the default Value and raises no ValueChanged, so the
        // parent keeps its own initial options.
        if (preferences != null && !string.IsNullOrEmpty(preferences.Value))
        {
            // Load our value from the preferences.
            Value = JsonConvert.DeserializeObject<WorkflowQueueFilterOptions>(preferences.Value, new WorkflowSerializationSettings())
                ?? new WorkflowQueueFilterOptions();

            // Invoke the event, so the value is passed to the consumers.
            await ValueChanged.InvokeAsync(Value);
        }
    }

    /// <summary>
    /// Fires whenever the user hits the "Reset" button.
    /// Reset the filter options to its default values.
    /// </summary>
    private async Task OnReset()
    {
        // A fresh options object replaces the old one, so the form model changes and the child
        // filters render with empty selections.
        this.Value = new WorkflowQueueFilterOptions();

        // Save the options using the user preferences
        await this.UpdateUserPreferences();

        // Invoke the event, so the value is passed to the consumers.
        await this.ValueChanged.InvokeAsync(this.Value);
    }

    /// <summary>
    /// Fires whenever the user applies the current filters to update the
    /// shown queue items.
    /// </summary>
    private async Task OnFilterSubmit()
    {
        // Save the options using the user preferences
        await this.UpdateUserPreferences();

        // Pass the selected options to the parent component.
        await this.ValueChanged.InvokeAsync(this.Value);
    }

    /// <summary>
    /// Serializes the current value and stores it in the user preferences.
    /// </summary>
    private async Task UpdateUserPreferences()
    {
        // The same serializer settings are used for reading and writing, so a saved value
        // round-trips into the same options type.
        var strValue = JsonConvert.SerializeObject(this.Value, new WorkflowSerializationSettings());

        await this.UserPreferenceProvider.SetPreference("workflow-queue-filter", strValue);
    }

    /// <inheritdoc />
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "component-title");
        builder.OpenElement(4, "label");
        builder.OpenElement(5, "a");
        builder.AddAttribute(6, "href", "#");
        builder.AddContent(7, this.Lang["workflow_queue_filters_header"].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "component-content-wrapper");
        builder.OpenComponent<TelerikForm>(10);
        builder.AddComponentParameter(11, "Class", "workflow-filter-form");
        builder.AddComponentParameter(12, "Columns", 3);
        builder.AddComponentParameter(13, "Model", this.Value);
        // OnValidSubmit runs only when the form validates, so preferences are saved and consumers
        // notified only for a valid model.
        builder.AddComponentParameter(14, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, this.OnFilterSubmit));
        // The form items read this.Value when rendered, so they show the options loaded from
        // preferences after initialization.
        builder.AddAttribute(15, "FormItems", (RenderFragment)this.BuildFormItems);
        builder.AddAttribute(16, "FormButtons", (RenderFragment)this.BuildFormButtons);
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        // The styles are emitted inside the component, so the right-aligned form buttons depend on
        // the "workflow-filter-form" class given to the form above.
        builder.AddMarkupContent(17, "<style>\r\n    #CustomerComponents {\r\n        width: 100%;\r\n        margin: 0 auto;\r\n    }\r\n\r\n    .config-col {\r\n        padding: 4px;\r\n    }\r\n\r\n    .workflow-filter-form.k-form .k-form-buttons {\r\n        justify-content: flex-end;\r\n        padding: 5px;\r\n    }\r\n</style>");
    }

    /// <summary>
    /// Renders one form item for each of the available filters.
    /// </summary>
    private void BuildFormItems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FormItem>(0);
        builder.AddAttribute(1, "Template", (RenderFragment)(template =>
        {
            template.OpenComponent<WorkflowQueueFilterByDefinition>(0);
            template.AddComponentParameter(1, "Value", this.Value.WorkflowDefinitionIds);
            // The child raises the new list, and it is written straight into the form model;
            // nothing is saved until the user submits or resets.
            template.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<List<uint>>(this, (List<uint> ids) => this.Value.WorkflowDefinitionIds = ids));
            template.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<FormItem>(2);
        builder.AddAttribute(3, "Template", (RenderFragment)(template =>
        {
            template.OpenComponent<WorkflowQueueFilterByStatus>(0);
            template.AddComponentParameter(1, "Value", this.Value.WorkflowStatusIds);
            template.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<List<uint>>(this, (List<uint> ids) => this.Value.WorkflowStatusIds = ids));
            template.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<FormItem>(4);
        builder.AddAttribute(5, "Template", (RenderFragment)(template =>
        {
            template.OpenComponent<WorkflowQueueFilterByPartialName>(0);
            template.AddComponentParameter(1, "Value", this.Value.PartialCustomerName);
            // A null name is kept as null in the model rather than turned into an empty string.
            template.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<string?>(this, (string? name) => this.Value.PartialCustomerName = name));
            template.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders the "Filter" and "Reset" buttons of the form.
    /// </summary>
    private void BuildFormButtons(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikButton>(0);
        // As a submit button it triggers OnValidSubmit; the reset button below is a plain button
        // so that it does not submit the form.
        builder.AddComponentParameter(1, "ButtonType", ButtonType.Submit);
        builder.AddComponentParameter(2, "ThemeColor", "primary");
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(content => content.AddContent(0, this.Lang["workflow_queue_filters_filter_button"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<TelerikButton>(4);
        builder.AddComponentParameter(5, "ButtonType", ButtonType.Button);
        builder.AddComponentParameter(6, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, this.OnReset));
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(content => content.AddContent(0, this.Lang["workflow_queue_filters_reset_button"].Value)));
        builder.CloseComponent();
    }
}
