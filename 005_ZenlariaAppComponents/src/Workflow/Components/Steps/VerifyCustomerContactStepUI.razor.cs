/*
 * Renders the customer-contact verification step inside StepUI. It shows a Yes/No toggle pair for
 * whether the customer was reached and a drop-down of contact methods. Both controls read and
 * write the VerifyCustomerContactStep through wrapper properties, and each write calls
 * OnPropertiesChanged, which refreshes the workflow once the step has a WorkflowComponentId.
 * OnInitialized builds the method list once from the enum and hooks the step's SaveComponent
 * event, so a save pushes the properties through the workflow step provider together with the
 * injected process-event service. Labels and method names come from the localizer.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.App.Components.Services;

namespace Zenlaria.App.Components.Workflow.Components.Steps;

public class VerifyCustomerContactStepUI : WorkflowComponentUIBase<VerifyCustomerContactStep>
{
    /// <summary>
    /// Holds every CustomerContactMethod value, typed as nullable to match the drop-down's item and
    /// value type; it is filled in OnInitialized.
    /// </summary>
    private List<CustomerContactMethod?> commMethods;

    /// <summary>
    /// Yes and No each map to one state of the three-state DidCommunicate: true, false, or null for
    /// no answer yet.
    /// </summary>
    private bool DidCommunicateYesSelected
    {
        get => Component?.DidCommunicate == true;
        // Setters go through MaybeSetDidCommunicateValue, so deselecting a button clears the
        // answer only if that button held it.
        set => MaybeSetDidCommunicateValue(true, value);
    }

    private bool DidCommunicateNoSelected
    {
        get => Component?.DidCommunicate == false;
        set => MaybeSetDidCommunicateValue(false, value);
    }

    private CustomerContactMethod? SelectedContactMethod
    {
        get => Component?.CommunicationMethod;
        set
        {
            // With no step, the choice is dropped and no refresh runs.
            if (Component != null)
            {
                Component.CommunicationMethod = value;
                OnPropertiesChanged();
            }
        }
    }

    [Inject]
    private IStringLocalizer<Lang> lang { get; set; }

    [Inject]
    private IProcessEventService ProcessEventService { get; set; }

    protected override void OnInitialized()
    {
        Component.SaveComponent += OnSaveComponent;
        // Casting to nullable matches the drop-down's CustomerContactMethod? type; null is not in
        // the list and stands for the DefaultText shown when nothing is chosen.
        commMethods = Enum.GetValues<CustomerContactMethod>().Cast<CustomerContactMethod?>().ToList();

        base.OnInitialized();
    }

    private void OnSaveComponent(object sender, EventArgs args)
    {
        // Runs each time the step raises SaveComponent, passing the current step and
        // ProcessEventService to the provider.
        WorkflowContext.WorkflowStepProvider.UpdateCustomerContactVerificationStepProperties(Component, ProcessEventService);
    }

    private string LocalizedContactMethod(CustomerContactMethod? method)
    {
        // A null method, which the value template receives when nothing is chosen, shows as empty
        // text.
        if (!method.HasValue)
        {
            return string.Empty;
        }

        // The string from GetDescription is used as the resource key for the localizer.
        return lang[method.GetDescription()];
    }

    /// <summary>
    /// value is the answer this button stands for, and setValue is its new selected state. Example:
    /// with DidCommunicate true, deselecting Yes (true, false) clears it to null, deselecting No
    /// (false, false) leaves it true, and selecting either button sets its value outright.
    /// </summary>
    private void MaybeSetDidCommunicateValue(bool value, bool setValue)
    {
        if (Component != null)
        {
            if (setValue)
            {
                Component.DidCommunicate = value;
            }
            else
            {
                // If the other button's deselection arrives after a new selection, this check
                // keeps it from clearing the answer that was just set.
                if (Component.DidCommunicate == value)
                {
                    Component.DidCommunicate = null;
                }
            }

            // Runs on both branches, even when the value did not change.
            OnPropertiesChanged();
        }
    }

    private void OnPropertiesChanged()
    {
        // A step without a WorkflowComponentId is changed locally and the workflow is not
        // refreshed.
        if (WorkflowContext != null && Component?.WorkflowComponentId != null)
        {
            WorkflowContext.RefreshWorkflow();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Without a step, only the style block below is rendered.
        if (Component != null)
        {
            builder.OpenComponent<StepUI>(0);
            builder.AddComponentParameter(1, "Enabled", Enabled);
            builder.AddComponentParameter(2, "WorkflowStep", Component);
            builder.AddComponentParameter(3, "WorkflowContext", WorkflowContext);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(stepBuilder =>
            {
                stepBuilder.OpenElement(5, "div");
                stepBuilder.AddAttribute(6, "class", "workflow-step");

                stepBuilder.OpenElement(7, "div");
                stepBuilder.AddAttribute(8, "class", "step-block");
                stepBuilder.OpenElement(9, "label");
                stepBuilder.AddContent(10, lang["workflow_steps_customercontact_didcommunication_header"].Value);
                stepBuilder.CloseElement();

                stepBuilder.OpenComponent<TelerikButtonGroup>(12);
                stepBuilder.AddComponentParameter(13, "Enabled", Enabled);
                // Single mode lets at most one of Yes and No be selected at a time.
                stepBuilder.AddComponentParameter(14, "SelectionMode", ButtonGroupSelectionMode.Single);
                stepBuilder.AddAttribute(15, "ChildContent", (RenderFragment)(groupBuilder =>
                {
                    groupBuilder.OpenComponent<ButtonGroupToggleButton>(16);
                    groupBuilder.AddComponentParameter(17, "Selected", DidCommunicateYesSelected);
                    // Each toggle writes through its wrapper property, so a click updates the step
                    // and triggers the refresh in the same call.
                    groupBuilder.AddComponentParameter(18, "SelectedChanged", EventCallback.Factory.Create<bool>(this, selected => DidCommunicateYesSelected = selected));
                    groupBuilder.AddAttribute(19, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(20, lang["generic_yes_capitalized"].Value)));
                    groupBuilder.CloseComponent();

                    groupBuilder.OpenComponent<ButtonGroupToggleButton>(22);
                    groupBuilder.AddComponentParameter(23, "Selected", DidCommunicateNoSelected);
                    groupBuilder.AddComponentParameter(24, "SelectedChanged", EventCallback.Factory.Create<bool>(this, selected => DidCommunicateNoSelected = selected));
                    groupBuilder.AddAttribute(25, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(26, lang["generic_no_capitalized"].Value)));
                    groupBuilder.CloseComponent();
                }));
                stepBuilder.CloseComponent();
                stepBuilder.CloseElement();

                stepBuilder.OpenElement(28, "div");
                stepBuilder.AddAttribute(29, "class", "step-block");
                stepBuilder.OpenElement(30, "label");
                stepBuilder.AddContent(31, lang["workflow_steps_customercontact_contactmethod_header"].Value);
                stepBuilder.CloseElement();

                stepBuilder.OpenComponent<TelerikDropDownList<CustomerContactMethod?, CustomerContactMethod?>>(33);
                stepBuilder.AddComponentParameter(34, "Enabled", Enabled);
                stepBuilder.AddComponentParameter(35, "Data", commMethods);
                stepBuilder.AddComponentParameter(36, "DefaultText", lang["workflow_steps_customercontact_verificationmethod_defaulttext"].Value);
                stepBuilder.AddComponentParameter(37, "Value", SelectedContactMethod);
                stepBuilder.AddComponentParameter(38, "ValueChanged", EventCallback.Factory.Create<CustomerContactMethod?>(this, method => SelectedContactMethod = method));
                // ValueExpression points the drop-down at SelectedContactMethod, which Blazor
                // input components use to identify the bound field.
                stepBuilder.AddComponentParameter(39, "ValueExpression", (Expression<Func<CustomerContactMethod?>>)(() => SelectedContactMethod));
                stepBuilder.AddComponentParameter(40, "DropDownListSettings", (RenderFragment)(settingsBuilder =>
                {
                    settingsBuilder.OpenComponent<DropDownListPopupSettings>(41);
                    settingsBuilder.AddComponentParameter(42, "Height", "5");
                    settingsBuilder.CloseComponent();
                }));
                // Both templates show the localized name, so list items and the chosen value read
                // the same way.
                stepBuilder.AddComponentParameter(43, "ItemTemplate", (RenderFragment<CustomerContactMethod?>)(context => itemBuilder => itemBuilder.AddContent(44, LocalizedContactMethod(context))));
                stepBuilder.AddComponentParameter(45, "ValueTemplate", (RenderFragment<CustomerContactMethod?>)(context => valueBuilder => valueBuilder.AddContent(46, LocalizedContactMethod(context))));
                stepBuilder.CloseComponent();

                stepBuilder.CloseElement();
                stepBuilder.CloseElement();
            }));
            builder.CloseComponent();
        }

        // Emitted on every render and outside the Component check, so the workflow-step and
        // step-block classes used above are always styled.
        builder.AddMarkupContent(47, "<style>\r\n    .workflow-step {\r\n        display: flex;\r\n        flex-direction: column;\r\n        gap: 1rem;\r\n    }\r\n\r\n    .step-block {\r\n        display: flex;\r\n        justify-content: space-between;\r\n        align-items: center;\r\n    }\r\n    \r\n    .step-block ::deep .k-input {\r\n    }\r\n    \r\n    .step-block ::deep .k-radio-list {\r\n        display: flex;\r\n        flex-direction: row;\r\n        gap: 1rem;\r\n    }\r\n    .k-dropdownlist {\r\n    border-radius: 4px;\r\n}\r\n </style>");
    }
}
