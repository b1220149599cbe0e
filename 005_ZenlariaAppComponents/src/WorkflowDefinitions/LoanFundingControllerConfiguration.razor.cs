/*
 * Renders the editor for a loan funding controller's NOAA denial reason rules. On initialization
 * it loads the translated denial reason options for the current culture. Each existing rule is
 * shown as a row with three parts: a reason dropdown, a delete button, and a condition editor. A
 * footer dropdown and an add button append new rules. All edits change
 * Controller.NOAADenialReasonRules and its rule objects in place, so the controller instance holds
 * the result.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Linq.Expressions;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Providers;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.App.Components.ResourceFiles;
using System.Globalization;
using Zenlaria.App.Components.Component;
using Telerik.FontIcons;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.App.Components.Models;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions;

public class LoanFundingControllerConfiguration : WorkflowControllerConfiguration<LoanFundingController>
{
    [Inject] IStringLocalizer<Lang> StringLocalizer { get; set; } = null!;
    [Inject] private ISystemProvider SystemProvider { get; set; } = null!;

    /// <summary>
    /// Empty until OnInitializedAsync replaces it, so the dropdowns render without options before
    /// the load completes. The same dictionary feeds both the per-rule dropdowns and the add
    /// dropdown.
    /// </summary>
    IDictionary<uint, string> denialReasons = new Dictionary<uint, string>();
    /// <summary>
    /// Null means nothing has been picked yet. It keeps the add button disabled and is reset to
    /// null after each successful add.
    /// </summary>
    uint? selectedNewDenialReason;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component");

        builder.OpenComponent<ComponentHeader>(2);
        builder.AddComponentParameter(3, "HeaderType", HeaderType.ComponentContainer);
        builder.AddComponentParameter(4, "ChildContent", (RenderFragment)(content =>
        {
            content.AddContent(5, StringLocalizer["workflow_loanfundingcontroller_configuration"].Value);
        }));
        builder.CloseComponent();

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "editing-contents");

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "component");

        builder.OpenComponent<ComponentHeader>(10);
        builder.AddComponentParameter(11, "HeaderType", HeaderType.Component);
        builder.AddComponentParameter(12, "ChildContent", (RenderFragment)(content =>
        {
            content.AddContent(13, StringLocalizer["workflow_loanfundingcontroller_noaaconfiguration"].Value);
        }));
        builder.CloseComponent();

        // Every iteration reuses sequence numbers 14 to 36, so the renderer matches rows by their
        // position in the list.
        foreach (var denialReasonConfig in Controller.NOAADenialReasonRules)
        {
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "form-item reason-condition");

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "denial-reason");

            builder.OpenElement(18, "label");
            builder.AddAttribute(19, "class", "k-label k-form-label");
            builder.AddContent(20, StringLocalizer["generic_denial_reason_label"].Value);
            builder.CloseElement();

            builder.OpenComponent<TelerikDropDownList<KeyValuePair<uint, string>, uint>>(21);
            builder.AddComponentParameter(22, "Data", denialReasons);
            builder.AddComponentParameter(23, "TextField", "Value");
            builder.AddComponentParameter(24, "ValueField", "Key");
            builder.AddComponentParameter(25, "Width", "300px");
            // The current reason id comes from the rule, and ValueChanged writes the choice
            // straight back onto that same rule object. ValueExpression tells the dropdown which
            // property it is bound to.
            builder.AddComponentParameter(26, "Value", denialReasonConfig.DenialReasonId);
            builder.AddComponentParameter(27, "ValueChanged", EventCallback.Factory.Create<uint>(this, value =>
            {
                denialReasonConfig.DenialReasonId = value;
            }));
            builder.AddComponentParameter(28, "ValueExpression", (Expression<Func<uint>>)(() => denialReasonConfig.DenialReasonId));
            builder.CloseComponent();

            builder.OpenComponent<TelerikButton>(29);
            builder.AddComponentParameter(30, "ButtonType", ButtonType.Button);
            builder.AddComponentParameter(31, "Icon", (object)FontIcon.Trash);
            // The lambda captures this row's rule, so the click removes exactly that instance.
            // Because the callback targets this component, it re-renders afterwards and the row
            // disappears.
            builder.AddComponentParameter(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                DeleteNOAADenialReasonRule(denialReasonConfig);
            }));
            builder.CloseComponent();

            builder.CloseElement();

            // The condition editor receives the enclosing definition from Parent. Any replacement
            // condition it produces is stored on the rule.
            builder.OpenComponent<ComponentConditionConfiguration>(33);
            builder.AddComponentParameter(34, "Definition", Parent);
            builder.AddComponentParameter(35, "Value", denialReasonConfig.Condition);
            builder.AddComponentParameter(36, "ValueChanged", EventCallback.Factory.Create<IWorkflowCondition>(this, value =>
            {
                denialReasonConfig.Condition = value;
            }));
            builder.CloseComponent();

            builder.CloseElement();
        }

        builder.OpenElement(37, "div");
        builder.AddAttribute(38, "Class", "form-item denial-reason");

        builder.OpenElement(39, "label");
        builder.AddAttribute(40, "for", "newDenialReasonDropDown");
        builder.AddAttribute(41, "class", "k-label k-form-label");
        builder.AddContent(42, StringLocalizer["generic_denial_reason_label"].Value);
        builder.CloseElement();

        // The value type is nullable so that DefaultText shows while no reason has been picked.
        builder.OpenComponent<TelerikDropDownList<KeyValuePair<uint, string>, uint?>>(43);
        builder.AddComponentParameter(44, "Id", "newDenialReasonDropDown");
        builder.AddComponentParameter(45, "Class", "denial-reason-new-dropdown");
        builder.AddComponentParameter(46, "Data", denialReasons);
        builder.AddComponentParameter(47, "TextField", "Value");
        builder.AddComponentParameter(48, "ValueField", "Key");
        builder.AddComponentParameter(49, "DefaultText", StringLocalizer["denial_reason_selector_default"].Value);
        builder.AddComponentParameter(50, "Value", selectedNewDenialReason);
        builder.AddComponentParameter(51, "ValueChanged", EventCallback.Factory.Create<uint?>(this, value =>
        {
            selectedNewDenialReason = value;
        }));
        builder.AddComponentParameter(52, "ValueExpression", (Expression<Func<uint?>>)(() => selectedNewDenialReason));
        builder.CloseComponent();

        builder.OpenComponent<TelerikButton>(53);
        builder.AddComponentParameter(54, "ButtonType", ButtonType.Button);
        builder.AddComponentParameter(55, "Class", "denial-reason-add");
        // Re-evaluated on each render, so the button turns on as soon as the add dropdown's
        // ValueChanged sets a value.
        builder.AddComponentParameter(56, "Enabled", selectedNewDenialReason.HasValue);
        builder.AddComponentParameter(57, "Icon", (object)FontIcon.Plus);
        builder.AddComponentParameter(58, "ThemeColor", "primary");
        builder.AddComponentParameter(59, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
        {
            AddNOAADenialReason(selectedNewDenialReason);
        }));
        builder.AddComponentParameter(60, "ChildContent", (RenderFragment)(content =>
        {
            content.AddContent(61, StringLocalizer["denial_reason_add"].Value);
        }));
        builder.CloseComponent();

        // These four closes end, in order, the add row, the inner component div, editing-contents
        // and the outer component div.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
        denialReasons = await GetDenialReasons();
    }

    void DeleteNOAADenialReasonRule(LoanFundingController.DenialReasonRule toDelete)
    {
        Controller.NOAADenialReasonRules.Remove(toDelete);
    }

    /// <summary>
    /// A null id is ignored. Duplicates are not checked: choosing reason 3 twice yields two rules
    /// with id 3, each with its own condition. Clearing the selection afterwards returns the add
    /// button to disabled.
    /// </summary>
    void AddNOAADenialReason(uint? toAdd)
    {
        if (toAdd != null)
        {
            Controller.NOAADenialReasonRules.Add(new LoanFundingController.DenialReasonRule() { DenialReasonId = toAdd.Value });
            selectedNewDenialReason = null;
        }
    }

    /// <summary>
    /// CultureInfo.CurrentCulture.Name, for example "en-US", selects the language of the option
    /// texts. The result maps each reason id to its display text, for use as the dropdowns' Key and
    /// Value fields.
    /// </summary>
    async Task<IDictionary<uint, string>> GetDenialReasons()
    {
        var denialReasons = await SystemProvider.GetTranslatedOptionItem(OptionClass.DenialReasons, CultureInfo.CurrentCulture.Name,
                                                                         CancellationToken.None);
        return denialReasons;
    }
}
