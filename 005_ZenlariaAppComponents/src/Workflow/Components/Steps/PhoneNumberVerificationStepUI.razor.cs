/*
 * Renders a workflow step that records whether a customer's cell, home and work phones are
 * verified and, when a store rule allows it, sets the customer's business and marketing text
 * opt-in. On initialization it reads the customer rule values, subscribes to the component's save
 * event, then loads phones, phone types and communication preferences. From these it picks one
 * cell phone to show and works out which of four opt-in buttons starts selected. The markup is
 * built in BuildRenderTree as a Telerik grid layout nested inside StepUI. Each answer is written
 * to the step component, followed by a workflow refresh when a context and component id are
 * present, and opt-in clicks save only the preferences whose value changed.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Customer.Phone;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.Phone;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Steps
{
    public class PhoneNumberVerificationStepUI : WorkflowComponentUIBase<PhoneNumberVerificationStep>
    {
        [Inject]
        private NavigationManager NavigationManager { get; set; } = default!;

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; } = default!;

        [Inject]
        private ICustomerService CustomerService { get; set; } = default!;

        [Inject]
        private ISystemService SystemService { get; set; } = default!;

        [Inject]
        private IProcessEventService ProcessEventService { get; set; } = default!;

        [Inject]
        private IRulesService RulesService { get; set; } = default!;

        /// <summary>
        /// Every phone loaded for the customer, of any type; its count alone decides the
        /// NoPhoneOnRecord parameter of PhoneVerification.
        /// </summary>
        private List<CustomerPhone> CustomerPhones { get; set; } = new();

        private List<OptionItem> PhoneTypes { get; set; } = new();

        private List<CommPreference> Preferences { get; set; } = new();

        private CommPreference MarketingPreference { get; set; } = new();

        private CommPreference BusinessPreference { get; set; } = new();

        /// <summary>
        /// The cell phone chosen in LoadData, or a blank phone tied to the company and customer
        /// when none of the cell type exists.
        /// </summary>
        private CustomerPhone CustomerCellPhone { get; set; } = new();

        /// <summary>
        /// Passed unchanged as ButtonOptions to each of the three yes/no groups.
        /// </summary>
        private YesNoButtonGroupOption? AnswerType { get; set; } = YesNoButtonGroupOption.YesNo;

        /// <summary>
        /// Exactly one of these four flags is true after LoadData, and each is bound to one toggle
        /// button's Selected state in the opt-in group.
        /// </summary>
        private bool NotOptedInToText { get; set; }
        private bool OptedIntoMarketing { get; set; }
        private bool OptedIntoBusiness { get; set; }
        private bool OptedIntoBoth { get; set; }
        /// <summary>
        /// True only when the RequireCustomerOptInToText rule value is false; it gates rendering of
        /// row 6.
        /// </summary>
        private bool enableOptIn { get; set; }
        /// <summary>
        /// Set while an opt-in save is awaited, so RenderStepContent shows a loader above the grid.
        /// </summary>
        private bool saving { get; set; }

    /// <summary>
    /// Invoked through PhoneVerification's PhoneUpdated callback; it always marks the cell as
    /// verified, but refreshes only when the context and component id are present.
    /// </summary>
    public void CellPhoneVerified()
    {
        Component.CellPhoneVerified = YesNoType.Yes;
        if (WorkflowContext != null && Component?.WorkflowComponentId != null)
        {
            WorkflowContext.RefreshWorkflow();
        }
    }

    /// <summary>
    /// SetRules runs before LoadData, and both finish before the base initialization runs.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await SetRules();
        await LoadData();
        await base.OnInitializedAsync();
    }

    private async Task SetRules()
    {
        var customer = await CustomerService.GetCustomer();
        // A user store of 0 falls back to the customer's store, e.g. User.StoreId 0 with
        // customer.StoreId 12 queries store 12.
        uint StoreId = User.StoreId == 0 ? customer.StoreId : User.StoreId;
        // The loan id falls back to 0 when the component or its instance properties are null.
        var components = await RulesService.GetRuleValues(RulesService.CustomerRules(), StoreId, Component?.InstanceProperties?.LoanId ?? 0);
        // Subscribing here means a save of the component pushes the step properties through the
        // workflow step provider in OnSaveComponent.
        Component.SaveComponent += OnSaveComponent;
        // First throws InvalidOperationException when the returned values contain no
        // RequireCustomerOptInToText entry, which aborts initialization before LoadData.
        enableOptIn = !components.Where(rule => rule.Rule == Rule.RequireCustomerOptInToText).First().Boolean();
    }

    private void OnSaveComponent(object? sender, EventArgs args)
    {
        WorkflowContext.WorkflowStepProvider.UpdatePhoneNumberVerificationStepProperties(Component, ProcessEventService);
    }

    private async Task LoadData()
    {
        // With no instance properties nothing loads, so the lists stay empty, all four opt-in
        // flags stay false, and OptedIntoTexts is left untouched.
        if (Component.InstanceProperties != null)
        {
            // The later phone and preference calls take no customer id and run after this call.
            await CustomerService.SetCustomerData(Component.InstanceProperties.CustomerId);
            CustomerPhones = await CustomerService.GetPhones();
            var optItems = await SystemService.GetPhoneTypes();
            PhoneTypes = optItems.ToList();

            // Uses the first phone type whose Item contains "Cell" (case-sensitive); with no match
            // the id is 0, so only phones with TypeId 0 count as cells.
            var cellPhoneTypeID = PhoneTypes.Where(pt => pt.Item.Contains("Cell"))?.FirstOrDefault()?.OptionItemId ?? 0;

            // Cell selection order: none of the type gives a new blank phone; otherwise the first
            // verified cell, then the first primary cell, then the highest Id. For example, cells
            // with Id 4 and 9 that are neither verified nor primary yield Id 9.
            if (CustomerPhones.Where(cp => cp.TypeId == cellPhoneTypeID).Count() == 0)
            {
                CustomerCellPhone = new CustomerPhone()
                {
                    CompanyId = Component.InstanceProperties.CompanyId,
                    CustomerId = Component.InstanceProperties.CustomerId
                };
            }
            else if (CustomerPhones.Where(cp => cp.TypeId == cellPhoneTypeID && cp.IsVerified).Count() > 0)
            {
                CustomerCellPhone = CustomerPhones.Where(cp => cp.TypeId == cellPhoneTypeID && cp.IsVerified).FirstOrDefault() ?? new();
                // This is the only place in LoadData that sets CellPhoneVerified; in the other
                // branches the step keeps its existing answer.
                Component.CellPhoneVerified = YesNoType.Yes;
            }
            else if (CustomerPhones.Where(cp => cp.IsPrimary && cp.TypeId == cellPhoneTypeID).Count() > 0)
            {
                CustomerCellPhone = CustomerPhones.Where(cp => cp.IsPrimary && cp.TypeId == cellPhoneTypeID).FirstOrDefault() ?? new();
            }
            else
            {
                CustomerCellPhone = CustomerPhones.Where(cp => cp.TypeId == cellPhoneTypeID).OrderByDescending(cp => cp.Id).FirstOrDefault() ?? new();
            }

            Preferences = await CustomerService.GetCustomerCommunicationPreferences();
            // A missing preference becomes a new instance, and a later opt-in change saves that
            // new instance through the service.
            BusinessPreference = Preferences.Where(pref => pref.CommunicationMethod == CommunicationMethod.BusinessTextMessage).FirstOrDefault() ?? new();
            MarketingPreference = Preferences.Where(pref => pref.CommunicationMethod == CommunicationMethod.MarketingTextMessage).FirstOrDefault() ?? new();


            // The four flags cover the four combinations of the two In values. For example,
            // Business In true with Marketing In false sets only OptedIntoBusiness.
            NotOptedInToText = ((!BusinessPreference.In && !MarketingPreference.In));
            OptedIntoBusiness = (BusinessPreference.In && !MarketingPreference.In);
            OptedIntoMarketing = (!BusinessPreference.In && MarketingPreference.In);
            OptedIntoBoth = (BusinessPreference.In && MarketingPreference.In);

            // True when either business or marketing texting is on.
            Component.OptedIntoTexts = !NotOptedInToText;
        }
    }

    /// <summary>
    /// Unlike the home and work handlers, the value is stored whenever Component exists, and only
    /// the refresh depends on the context and id.
    /// </summary>
    private void OnCellVerificationValueChanged(YesNoType? value)
    {
        if (Component != null)
        {
            Component.CellPhoneVerified = value;
            if (WorkflowContext != null && Component?.WorkflowComponentId != null)
            {
                WorkflowContext.RefreshWorkflow();
            }
        }
    }

    /// <summary>
    /// The home answer is stored only when a refresh can also run; otherwise the change is dropped.
    /// </summary>
    private void OnHomeVerificationValueChanged(YesNoType? value)
    {
        if (WorkflowContext != null && Component?.WorkflowComponentId != null)
        {
            Component.HomePhoneVerified = value;
            WorkflowContext.RefreshWorkflow();
        }
    }
    private void OnWorkVerificationValueChanged(YesNoType? value)
    {
        if (WorkflowContext != null && Component?.WorkflowComponentId != null)
        {
            Component.WorkPhoneVerified = value;
            WorkflowContext.RefreshWorkflow();
        }
    }

    /// <summary>
    /// Saves only the preferences that differ. For example, starting from both false, a call with
    /// (true, false) saves just the business preference.
    /// </summary>
    private async Task UpdateOptInPreferences(bool optInBusiness, bool optInMarketing)
    {
        if (optInBusiness != BusinessPreference.In)
        {
            BusinessPreference.In = optInBusiness;
            await CustomerService.SaveCustomerCommunicationPreference(BusinessPreference);
        }
        if (optInMarketing != MarketingPreference.In)
        {
            MarketingPreference.In = optInMarketing;
            await CustomerService.SaveCustomerCommunicationPreference(MarketingPreference);
        }
    }

    /// <summary>
    /// Each opt-in handler follows the same order: mark saving, save the preferences, set
    /// OptedIntoTexts, refresh, then clear saving.
    /// </summary>
    private async Task NotOptedIntoTextChanged(Microsoft.AspNetCore.Components.Web.MouseEventArgs args)
    {
        saving = true;
        await UpdateOptInPreferences(false, false);
        Component.OptedIntoTexts = false;
        if (WorkflowContext != null && Component?.WorkflowComponentId != null)
        {
            WorkflowContext.RefreshWorkflow();
        }
        saving = false;
    }

    private async Task OptedIntoBothChanged(Microsoft.AspNetCore.Components.Web.MouseEventArgs args)
    {
        saving = true;
        await UpdateOptInPreferences(true, true);
        Component.OptedIntoTexts = true;
        if (WorkflowContext != null && Component?.WorkflowComponentId != null)
        {
            WorkflowContext.RefreshWorkflow();
        }
        saving = false;
    }

    private async Task OptedIntoBusinessChanged(Microsoft.AspNetCore.Components.Web.MouseEventArgs args)
    {
        saving = true;
        await UpdateOptInPreferences(true, false);
        Component.OptedIntoTexts = true;
        if (WorkflowContext != null && Component?.WorkflowComponentId != null)
        {
            WorkflowContext.RefreshWorkflow();
        }
        saving = false;
    }

    private async Task OptedIntoMarketingChanged(Microsoft.AspNetCore.Components.Web.MouseEventArgs args)
    {
        saving = true;
        await UpdateOptInPreferences(false, true);
        Component.OptedIntoTexts = true;
        if (WorkflowContext != null && Component?.WorkflowComponentId != null)
        {
            WorkflowContext.RefreshWorkflow();
        }
        saving = false;
    }

    /// <summary>
    /// Nothing renders until a component is assigned.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Component == null)
        {
            return;
        }

        builder.OpenComponent<StepUI>(0);
        builder.AddComponentParameter(1, "Enabled", Enabled);
        builder.AddComponentParameter(2, "WorkflowStep", (IWorkflowStep)Component);
        builder.AddComponentParameter(3, "WorkflowContext", WorkflowContext);
        // The step body is handed to StepUI as its child content, so StepUI supplies the
        // surrounding step chrome.
        builder.AddComponentParameter(4, "ChildContent", (RenderFragment)RenderStepContent);
        builder.CloseComponent();
    }

    private void RenderStepContent(RenderTreeBuilder builder)
    {
        // The loader is added before the grid, and the grid still renders beneath it.
        if (saving)
        {
            builder.OpenComponent<ZenlariaLoader>(0);
            builder.CloseComponent();
        }

        // A two-column grid whose column widths come from RenderColumns (2fr and 1fr).
        builder.OpenComponent<TelerikGridLayout>(1);
        builder.AddComponentParameter(2, "ColumnSpacing", "1rem");
        builder.AddComponentParameter(3, "RowSpacing", "1rem");
        builder.AddComponentParameter(4, "GridLayoutColumns", (RenderFragment)RenderColumns);
        builder.AddComponentParameter(5, "GridLayoutItems", (RenderFragment)RenderItems);
        builder.CloseComponent();
    }

    private void RenderColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<GridLayoutColumn>(0);
        builder.AddComponentParameter(1, "Width", "2fr");
        builder.CloseComponent();

        builder.OpenComponent<GridLayoutColumn>(2);
        builder.AddComponentParameter(3, "Width", "1fr");
        builder.CloseComponent();
    }

    private void RenderItems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<GridLayoutItem>(0);
        builder.AddComponentParameter(1, "Row", (int?)1);
        builder.AddComponentParameter(2, "Column", (int?)1);
        builder.AddComponentParameter(3, "Class", "right-align");
        // Sequence numbers inside each fragment lambda start again at 0, because each fragment is
        // a separate render frame list.
        builder.AddComponentParameter(4, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(0, "div");
            content.AddAttribute(1, "class", "phone-number-display");
            content.OpenComponent<CustPhoneComp>(2);
            content.AddComponentParameter(3, "DisplayOnly", true);
            content.CloseComponent();
            content.CloseElement();
        }));
        builder.CloseComponent();

        // Rows 2 to 4 each pair a localized label with a yes/no group that writes to its own
        // verification property.
        builder.AddContent(5, RenderLabelItem(2, "phone_verification_cell_phone_verified"));
        builder.AddContent(6, RenderYesNoItem(2, Component.CellPhoneVerified, OnCellVerificationValueChanged));

        builder.AddContent(7, RenderLabelItem(3, "phone_verification_home_phone_verified"));
        builder.AddContent(8, RenderYesNoItem(3, Component.HomePhoneVerified, OnHomeVerificationValueChanged));

        builder.AddContent(9, RenderLabelItem(4, "phone_verification_work_phone_verified"));
        builder.AddContent(10, RenderYesNoItem(4, Component.WorkPhoneVerified, OnWorkVerificationValueChanged));

        // Row 5, column 2 holds the cell verification control, which reports success through
        // CellPhoneVerified.
        builder.OpenComponent<GridLayoutItem>(11);
        builder.AddComponentParameter(12, "Row", (int?)5);
        builder.AddComponentParameter(13, "Column", (int?)2);
        builder.AddComponentParameter(14, "Class", "right-align");
        builder.AddComponentParameter(15, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(0, "div");
            content.AddAttribute(1, "class", "right-align");
            content.OpenComponent<PhoneVerification>(2);
            content.AddComponentParameter(3, "CustomerPhone", CustomerCellPhone);
            // True only when the customer has no phones at all; a customer with only non-cell
            // phones gets false.
            content.AddComponentParameter(4, "NoPhoneOnRecord", CustomerPhones.Count == 0);
            content.AddComponentParameter(5, "PhoneUpdated", EventCallback.Factory.Create(this, CellPhoneVerified));
            content.CloseComponent();
            content.CloseElement();
        }));
        builder.CloseComponent();

        // Row 6 appears only when the rule lookup enabled opt-in.
        if (enableOptIn)
        {
            builder.AddContent(16, RenderLabelItem(6, "phone_verificiation_text_opt_in"));

            builder.OpenComponent<GridLayoutItem>(17);
            builder.AddComponentParameter(18, "Row", (int?)6);
            builder.AddComponentParameter(19, "Class", "right-align");
            builder.AddComponentParameter(20, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(0, "div");
                content.AddAttribute(1, "class", "right-align");
                content.OpenComponent<TelerikButtonGroup>(2);
                // Single selection lets one opt-in choice be selected at a time, matching the
                // one-true-flag state from LoadData.
                content.AddComponentParameter(3, "SelectionMode", ButtonGroupSelectionMode.Single);
                content.AddComponentParameter(4, "ChildContent", (RenderFragment)(buttons =>
                {
                    // Each button gets its save handler, its current flag and a setter that writes
                    // the toggled state back to that flag.
                    buttons.AddContent(0, RenderOptInButton(OptedIntoBothChanged, OptedIntoBoth, value => OptedIntoBoth = value, "generic_both_label"));
                    buttons.AddContent(1, RenderOptInButton(OptedIntoBusinessChanged, OptedIntoBusiness, value => OptedIntoBusiness = value, "generic_business_label"));
                    buttons.AddContent(2, RenderOptInButton(OptedIntoMarketingChanged, OptedIntoMarketing, value => OptedIntoMarketing = value, "generic_marketing_label"));
                    buttons.AddContent(3, RenderOptInButton(NotOptedIntoTextChanged, NotOptedInToText, value => NotOptedInToText = value, "generic_none_label"));
                }));
                content.CloseComponent();
                content.CloseElement();
            }));
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Places a localized label in the given row; with no Column set, its column comes from the
    /// grid's own placement.
    /// </summary>
    private RenderFragment RenderLabelItem(int row, string textKey) => builder =>
    {
        builder.OpenComponent<GridLayoutItem>(0);
        builder.AddComponentParameter(1, "Row", (int?)row);
        builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(0, "label");
            content.AddContent(1, Lang[textKey].Value);
            content.CloseElement();
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// The value is captured when the fragment is built, so a re-render is needed before a changed
    /// answer shows; Enabled is read at render time.
    /// </summary>
    private RenderFragment RenderYesNoItem(int row, YesNoType? value, Action<YesNoType?> valueChanged) => builder =>
    {
        builder.OpenComponent<GridLayoutItem>(0);
        builder.AddComponentParameter(1, "Row", (int?)row);
        builder.AddComponentParameter(2, "Class", "right-align");
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(0, "div");
            content.AddAttribute(1, "class", "right-align");
            content.OpenComponent<YesNoButtonGroup>(2);
            content.AddComponentParameter(3, "Value", value);
            content.AddComponentParameter(4, "Enabled", Enabled);
            content.AddComponentParameter(5, "DisplayTextToken", Lang["generic_yes_capitalized"].Value);
            content.AddComponentParameter(6, "ButtonOptions", AnswerType);
            content.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<YesNoType?>(this, valueChanged));
            content.CloseComponent();
            content.CloseElement();
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// OnClick performs the save, while SelectedChanged copies the button's toggled state into the
    /// matching field so it holds on the next render.
    /// </summary>
    private RenderFragment RenderOptInButton(Func<Microsoft.AspNetCore.Components.Web.MouseEventArgs, Task> onClick, bool selected, Action<bool> selectedChanged, string textKey) => builder =>
    {
        builder.OpenComponent<ButtonGroupToggleButton>(0);
        builder.AddComponentParameter(1, "OnClick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, onClick));
        builder.AddComponentParameter(2, "Selected", selected);
        builder.AddComponentParameter(3, "SelectedChanged", EventCallback.Factory.Create<bool>(this, selectedChanged));
        builder.AddComponentParameter(4, "ChildContent", (RenderFragment)(content =>
        {
            content.AddContent(0, Lang[textKey].Value);
        }));
        builder.CloseComponent();
    };
}
}
