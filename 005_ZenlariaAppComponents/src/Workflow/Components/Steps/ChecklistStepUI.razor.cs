/*
 * Renders a checklist step as an optional description block followed by a yes/no button group.
 * Choosing an answer stores it on the step, calls UpdateStep and sends an AnswerCheckList event
 * carrying the workflow id, component id and a new GUID. AnswerChanged events received for the
 * step overwrite the answer and re-render through the dispatcher. Initialization subscribes the
 * save handler, runs the base initialization and then registers the AnswerChanged listener.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.CheckListStep;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Steps;

public class ChecklistStepUI : WorkflowComponentUIBase<ChecklistStep>
{
    [Inject] private IProcessEventService ProcessEventService { get; set; } = null!;
    [Inject] private IWorkflowMessageSender WorkflowEventSender { get; set; } = null!;

    /// <summary>
    /// Both texts are resolved for the current culture name and fall back to an empty string when
    /// the component is null.
    /// </summary>
    private string Description => Component?.Description.GetValue(System.Globalization.CultureInfo.CurrentCulture.Name) ?? string.Empty;
    private string CheckListText => Component?.CheckListText.GetValue(System.Globalization.CultureInfo.CurrentCulture.Name) ?? string.Empty;

    protected override async Task OnInitializedAsync()
    {
        this.Component.SaveComponent += OnSaveComponent;
        await base.OnInitializedAsync();
        // The listener is registered only after base initialization has completed.
        await ListenForWorkflowEvent<AnswerChanged>(ChangedEventHandler);
    }

    /// <summary>
    /// Event handler to handle when the component is required to save
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    private void OnSaveComponent(object sender, EventArgs args)
    {
    }

    /// <summary>
    /// Save the selected answer and send it to the workflow
    /// </summary>
    private void OnValueChanged(Lms.Api.Enumeration.YesNoType? value)
    {
        // Both ids are read with .Value below, so a missing id or context stops here with an
        // exception instead of sending an incomplete event.
        if (Component?.InstanceProperties?.WorkflowId == null || Component?.WorkflowComponentId == null || this.WorkflowContext == null)
        {
            throw new InvalidOperationException("Context and/or step are not defined.  Cannot update value.");
        }

        // The answer is stored and the step updated locally before the event is sent, so this
        // client reflects the choice without waiting for an AnswerChanged event.
        Component.AnswerValue = value;
        Component.UpdateStep();
        var reviedEvent = new AnswerCheckList()
        {
            WorkflowId = this.Component.InstanceProperties.WorkflowId.Value,
            ComponentId = this.Component.WorkflowComponentId.Value,
            EventGuid = Guid.NewGuid(),
            NewChecklistStatus = value,
        };
        WorkflowEventSender.Send(reviedEvent);
        StateHasChanged();
    }

    /// <summary>
    ///  Event handler to handle all answer changed events for the current component
    /// </summary>
    /// <param name="ev"></param>
    /// <returns></returns>
    private async Task ChangedEventHandler(AnswerChanged ev)
    {
        // Raised from the hub connection, so the answer is applied and rendered through the
        // renderer's dispatcher.
        await InvokeAsync(() =>
        {
            // An incoming answer replaces the local value unconditionally, including null.
            Component.AnswerValue = ev.NewChecklistStatus;
            StateHasChanged();
        });
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // With no component nothing is rendered, not even the StepUI wrapper.
        if (Component == null)
        {
            return;
        }

        builder.OpenComponent<StepUI>(0);
        builder.AddComponentParameter(1, "Enabled", Enabled);
        builder.AddComponentParameter(2, "WorkflowStep", (IWorkflowStep)Component);
        builder.AddComponentParameter(3, "WorkflowContext", WorkflowContext);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(5, "div");
            content.AddAttribute(6, "class", "workflow-step");
            // An empty or whitespace-only description skips both the description block and its
            // separator.
            if (!string.IsNullOrWhiteSpace(Description))
            {
                content.OpenElement(7, "div");
                content.AddAttribute(8, "class", "step-block markup-block");
                // Casting to MarkupString makes Blazor insert the description as raw HTML instead
                // of encoding it as text.
                content.AddContent(9, (MarkupString)Description);
                content.CloseElement();
                content.OpenComponent<CardSeparator>(10);
                content.CloseComponent();
            }
            content.OpenElement(11, "div");
            content.AddAttribute(12, "class", "step-block");
            content.OpenComponent<YesNoButtonGroup>(13);
            content.AddComponentParameter(14, "Value", Component?.AnswerValue);
            content.AddComponentParameter(15, "Enabled", Enabled);
            content.AddComponentParameter(16, "ButtonOptions", Component?.AnswerType);
            content.AddComponentParameter(17, "DisplayTextToken", CheckListText);
            // Button clicks are routed to OnValueChanged, which updates the step and notifies the
            // workflow.
            content.AddComponentParameter(18, "ValueChanged", EventCallback.Factory.Create<YesNoType?>(this, OnValueChanged));
            content.CloseComponent();
            content.CloseElement();
            content.CloseElement();
        }));
        builder.CloseComponent();
    }
}
