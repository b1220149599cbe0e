/*
 * Renders a workflow step that asks whether the customer is married and, when the answer is yes,
 * shows a validated form for the spouse's name and address, which can be filled from the
 * customer's primary address. Edits go first into the local spouse model. SaveChanges copies them
 * into the step component and, when the component carries workflow identifiers, stamps a UTC save
 * time and refreshes the workflow. A change to either yes/no answer leads to that same copy. The
 * saveToCustomer flag set by SaveChanges is read and cleared when the component raises
 * SaveComponent, which passes the step to the workflow step provider.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Helper;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Workflow.Components.Steps
{
    public class SpousalConsentStepUI : WorkflowComponentUIBase<SpousalConsentStep>
    {
        /// <summary>
        /// Stylesheet emitted after the step markup on every render; it right-aligns the save
        /// button's container and keeps its notification floated beside the button.
        /// </summary>
        private const string SaveSpouseStyles = @"<style>
    .savespouse {
        text-align: right;
        vertical-align: top;
        
    }

    .savespouse .k-notification {
        float: right;
        margin-right: 6px;
        margin-top: 0px;
    }

    .savespouse .k-notification-container {
        margin-right: 6px;
        margin-top: 0px;
    }

    .savespouse .k-notification-group {
        position: relative;
    }
</style>";

        /// <summary>
        /// Edit model bound to the form and checked by DataAnnotationsValidator; the component only
        /// sees its values once SaveChanges copies them across.
        /// </summary>
        private CustomerSpouse spouse = new CustomerSpouse();

        /// <summary>
        /// Turned off while the customer address is being fetched, which disables the address,
        /// city, state and zip inputs and the save button together.
        /// </summary>
        private bool enableAddress = true;
        private bool isInitialized = false;
        /// <summary>
        /// Set by SaveChanges (true only from a valid form submit) and read and reset by
        /// OnSaveComponent; a later UpdateStep sets it back to false before that.
        /// </summary>
        private bool saveToCustomer;

        [Inject]
        private IStringLocalizer<Lang>? ZenlariaLocalizer { get; set; }

        [Inject]
        private ICustomerService? CustomerService { get; set; }

        [Inject]
        private ISystemService? SystemService { get; set; }

        [Inject]
        private IProcessEventService? ProcessEventService { get; set; }

        /// <summary>
        /// Maps the component's nullable bool to the button group's value, for example true to Yes
        /// and false to No; an unanswered question stays null.
        /// </summary>
        private YesNoType? IsCustomerMarried
        {
            get
            {
                if (this.Component.IsCustomerMarried.HasValue)
                {
                    return this.Component.IsCustomerMarried.Value ? YesNoType.Yes : YesNoType.No;
                }
                return null;
            }
        }

        /// <summary>
        /// Same mapping as IsCustomerMarried, applied to whether the spouse shares the customer's
        /// address.
        /// </summary>
        private YesNoType? DoesSpouseShareAddress
        {
            get
            {
                if (this.Component.SpouseSharesAddress.HasValue)
                {
                    return this.Component.SpouseSharesAddress.Value ? YesNoType.Yes : YesNoType.No;
                }
                return null;
            }
        }

        private List<StateModel> states = new List<StateModel>();

        /// <summary>
        /// Filled by the reference capture in BuildFormButtons, so it exists only once the married
        /// form has rendered; SaveCustomerSpouse relies on that.
        /// </summary>
        private TelerikNotification? SpouseSaveResult { get; set; } = null;

        /// <summary>
        /// OnInitializedAsync method.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Hooks the component's save event so the provider receives the step, plus the current
            // saveToCustomer flag, whenever the component saves.
            this.Component.SaveComponent += OnSaveComponent;
            // Seeds the form from values already stored on the component, so returning to the step
            // shows earlier answers.
            spouse.SpouseFirstName = this.Component.SpouseFirstName;
            spouse.SpouseLastName = this.Component.SpouseLastName;
            spouse.SpouseAddress = this.Component.SpouseAddress;
            spouse.SpouseCity = this.Component.SpouseCity;
            spouse.SpouseState = this.Component.SpouseState;
            spouse.SpouseZipCode = this.Component.SpouseZipCode;
            // The state list must be loaded before the dropdown can show a name for the stored
            // SpouseState id.
            var results = await SystemService.GetStates();
            states = results;
          
            // Customer data is loaded only when instance properties exist, since the customer id
            // comes from them.
            if (this.Component.InstanceProperties != null)
            {
                await CustomerService.SetCustomerData(this.Component.InstanceProperties.CustomerId, false);
            }
            await base.OnInitializedAsync();
        }

        /// <summary>
        /// OnSaveComponent method.
        /// </summary>
        private void OnSaveComponent(object sender, EventArgs args)
        {
            // Passes the flag as it stands now; it is true only if the last SaveChanges came from
            // a valid form submit.
            this.WorkflowContext.WorkflowStepProvider.UpdateSpousalConsentStep(this.Component, ProcessEventService, saveToCustomer);
            // Cleared after one use so a later save does not repeat a customer save that was
            // already requested.
            saveToCustomer = false;
        }

        /// <summary>
        /// OnValueChanged method.
        /// </summary>
        /// <param name="value"></param>
        private void OnValueChanged(YesNoType? value)
        {
            if (this.Component != null)
            {
                var origValue = this.Component.IsCustomerMarried;
                // Converts back to bool?: Yes gives true, No gives false, null gives null.
                this.Component.IsCustomerMarried = value == null ? null : value == YesNoType.Yes ? true : false;
                // Repeating the current answer changes nothing, so no copy or workflow refresh
                // happens.
                if (origValue != this.Component.IsCustomerMarried)
                {
                    UpdateStep();
                }
            }
        }

        /// <summary>
        /// OnShareAddressValueChanged method
        /// </summary>
        /// <param name="value"></param>
        private async Task OnShareAddressValueChanged(YesNoType? value)
        {
            if (this.Component != null)
            {
                var origValue = this.Component.SpouseSharesAddress;
                this.Component.SpouseSharesAddress = value == null ? null : value == YesNoType.Yes ? true : false;

                if (origValue != this.Component.SpouseSharesAddress)
                {
                    // Re-renders at once so the new answer shows before the address fetch below is
                    // awaited.
                    this.StateHasChanged();
                    // A null answer reads as false here, so clearing the answer also clears the
                    // address fields.
                    if (this.Component.SpouseSharesAddress.GetValueOrDefault()) { 
                        await LoadCustomerAddress();
                    } else {
                        // The cleared values are copied to the component by UpdateStep; the state
                        // becomes 0, which fails the model's Range check until a state is picked
                        // again.
                        ResetSpouseValues();
                        UpdateStep();
                    }
                }
            }
        }

        private void ResetSpouseValues()
        {
            spouse.SpouseAddress = string.Empty;
            spouse.SpouseCity = string.Empty;
            spouse.SpouseState = 0;
            spouse.SpouseZipCode = string.Empty;
        }

        /// <summary>
        /// LoadCustomerAddress method.
        /// </summary>
        private async Task LoadCustomerAddress()
        {
            // The StateHasChanged call after this flag lets the disabled inputs and button show
            // while the fetch is awaited.
            enableAddress = false;
            this.StateHasChanged();
            // Takes the first address marked primary; with none, the fields keep their current
            // values but the step is still updated below.
            var address = (await CustomerService.GetCustomerAddresses()).Where(address => address.IsPrimary).FirstOrDefault();
            if (address != null && this.Component != null)
            {
                // Writes both the component and the edit model; the UpdateStep below then copies
                // the same values from the edit model again.
                this.Component.SpouseAddress = address.Address1 ?? string.Empty;
                this.Component.SpouseCity = address.City ?? string.Empty;
                this.Component.SpouseState = address.StateId;
                this.Component.SpouseZipCode = address.Zip ?? string.Empty;
                this.spouse.SpouseAddress = address.Address1 ?? string.Empty;
                this.spouse.SpouseCity = address.City ?? string.Empty;
                this.spouse.SpouseState = address.StateId;
                this.spouse.SpouseZipCode = address.Zip ?? string.Empty;
            }
            // Re-enables the inputs only after the fetch and copy are done.
            enableAddress = true;
            this.StateHasChanged();
            UpdateStep();
        }

        private void SaveCustomerSpouse()
        {
            // Marks this change as one to save to the customer record before showing the message.
            SaveChanges(true);
            // Runs only from OnValidSubmit, so the success message appears only after every field
            // has passed validation.
            SpouseSaveResult!.Show(new NotificationModel
            {
                Text = ZenlariaLocalizer["workflow_step_spousalconscent_save_success"].ToString(),
                ThemeColor = ThemeConstants.Notification.ThemeColor.Success
            });
        }

        private void UpdateStep()
        {
            SaveChanges(false);
        }

        private void SaveChanges(bool saveToCustomer)
        {
            // Stored for OnSaveComponent to read; UpdateStep passes false, so only
            // SaveCustomerSpouse raises it.
            this.saveToCustomer = saveToCustomer;
            // Copies all six fields each time, so a cleared or loaded address replaces what the
            // component held.
            this.Component.SpouseFirstName = spouse.SpouseFirstName;
            this.Component.SpouseLastName = spouse.SpouseLastName;
            this.Component.SpouseAddress = spouse.SpouseAddress;
            this.Component.SpouseCity = spouse.SpouseCity;
            this.Component.SpouseState = spouse.SpouseState;
            this.Component.SpouseZipCode = spouse.SpouseZipCode;
            
            // Without a context, component id, instance properties or workflow id, the component
            // keeps the copied values but no save time is stamped and the workflow is not
            // refreshed.
            if(this.WorkflowContext != null 
                && this.Component.WorkflowComponentId != null
                && this.Component.InstanceProperties != null 
                && this.Component.InstanceProperties.WorkflowId != null)
            {
                // Time recorded in UTC, set just before the workflow is refreshed.
                this.Component.SpousalRecordSavedUTC = DateTime.UtcNow;
                this.WorkflowContext.RefreshWorkflow();
            }
        }

        /// <summary>
        /// Renders the step with the marital status question and the spouse form.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (this.Component != null)
            {
                // The step frame and its content are built only when a component is bound; the
                // styles below are added either way.
                builder.OpenComponent<StepUI>(0);
                builder.AddComponentParameter(1, "Enabled", Enabled);
                builder.AddComponentParameter(2, "WorkflowStep", (IWorkflowStep)this.Component);
                builder.AddComponentParameter(3, "WorkflowContext", this.WorkflowContext);
                // BuildStepContent is passed as the frame's child content, so it renders inside
                // StepUI.
                builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildStepContent);
                builder.CloseComponent();
            }
            builder.AddMarkupContent(5, SaveSpouseStyles);
        }

        private void BuildStepContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "workflow-step");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "step-block");
            builder.OpenComponent<YesNoButtonGroup>(4);
            builder.AddComponentParameter(5, "Value", IsCustomerMarried);
            builder.AddComponentParameter(6, "Enabled", Enabled);
            builder.AddComponentParameter(7, "ButtonOptions", (YesNoButtonGroupOption?)YesNoButtonGroupOption.YesNo);
            builder.AddComponentParameter(8, "DisplayTextToken", ZenlariaLocalizer["workflow_step_spousalconsent_ismarried"].ToString());
            builder.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<YesNoType?>(this, OnValueChanged));
            builder.CloseComponent();
            builder.CloseElement();

            // The form appears only for a Yes answer; a No or an unanswered question hides it, but
            // its values stay on the spouse model.
            if (this.Component.IsCustomerMarried.GetValueOrDefault())
            {
                builder.OpenComponent<TelerikForm>(10);
                builder.AddComponentParameter(11, "Model", spouse);
                // Valid submit is the only path to SaveCustomerSpouse; invalid fields show their
                // messages and nothing is saved.
                builder.AddComponentParameter(12, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveCustomerSpouse));
                builder.AddAttribute(13, "FormValidation", (RenderFragment)(validation =>
                {
                    validation.OpenComponent<DataAnnotationsValidator>(0);
                    validation.CloseComponent();
                }));
                builder.AddAttribute(14, "FormItems", (RenderFragment)BuildFormItems);
                builder.AddAttribute(15, "FormButtons", (RenderFragment)BuildFormButtons);
                builder.CloseComponent();
            }
            builder.CloseElement();
        }

        private void BuildFormItems(RenderTreeBuilder builder)
        {
            // Name fields follow the step's Enabled flag, while the address fields below follow
            // enableAddress.
            AddTextFormItem(builder, 0, "spouseFirstName", "workflow_step_spousalconsent_firstname", false,
                () => Enabled, () => spouse.SpouseFirstName, value => spouse.SpouseFirstName = value, () => spouse.SpouseFirstName);

            AddTextFormItem(builder, 1, "spouseLastName", "workflow_step_spousalconsent_lastname", false,
                () => Enabled, () => spouse.SpouseLastName, value => spouse.SpouseLastName = value, () => spouse.SpouseLastName);

            // The shared-address question sits inside the form between the names and the address;
            // its sequence numbers 2 and 3 fit between the regions at 1 and 4.
            builder.OpenComponent<FormItem>(2);
            builder.AddAttribute(3, "Template", (RenderFragment)(template =>
            {
                template.OpenElement(0, "div");
                template.AddAttribute(1, "class", "step-block");
                template.OpenComponent<YesNoButtonGroup>(2);
                template.AddComponentParameter(3, "Value", DoesSpouseShareAddress);
                template.AddComponentParameter(4, "Enabled", Enabled);
                template.AddComponentParameter(5, "ButtonOptions", (YesNoButtonGroupOption?)YesNoButtonGroupOption.YesNo);
                template.AddComponentParameter(6, "DisplayTextToken", ZenlariaLocalizer["workflow_step_spousalconsent_sharedaddress"].ToString());
                template.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<YesNoType?>(this, OnShareAddressValueChanged));
                template.CloseComponent();
                template.CloseElement();
            }));
            builder.CloseComponent();

            // Address, city and zip labels end with a colon; the name labels do not.
            AddTextFormItem(builder, 4, "spouseAddress", "workflow_step_spousalconsent_address", true,
                () => enableAddress, () => spouse.SpouseAddress, value => spouse.SpouseAddress = value, () => spouse.SpouseAddress);

            AddTextFormItem(builder, 5, "spouseCity", "workflow_step_spousalconsent_city", true,
                () => enableAddress, () => spouse.SpouseCity, value => spouse.SpouseCity = value, () => spouse.SpouseCity);

            builder.OpenComponent<FormItem>(6);
            builder.AddAttribute(7, "Template", (RenderFragment)(template =>
            {
                template.OpenElement(0, "div");
                template.AddAttribute(1, "class", "step-block");
                AddLabel(template, 2, "spouseState", "workflow_step_spousalconsent_state", true);
                // Binds the state by its uint id: StateId is the stored value and State is the
                // text shown.
                template.OpenComponent<TelerikDropDownList<StateModel, uint>>(3);
                template.AddComponentParameter(4, "Id", "state");
                template.AddComponentParameter(5, "Class", "save-button");
                template.AddComponentParameter(6, "Data", states);
                template.AddComponentParameter(7, "Enabled", enableAddress);
                template.AddComponentParameter(8, "Filterable", true);
                template.AddComponentParameter(9, "TextField", "State");
                template.AddComponentParameter(10, "ValueField", "StateId");
                // OnChange pushes the edit model to the component, while ValueChanged below only
                // updates the edit model.
                template.AddComponentParameter(11, "OnChange", EventCallback.Factory.Create<object>(this, UpdateStep));
                template.AddComponentParameter(12, "Value", spouse.SpouseState);
                template.AddComponentParameter(13, "ValueChanged", EventCallback.Factory.Create<uint>(this, (uint value) => spouse.SpouseState = value));
                // The same expression is given to the validation message below, so Range errors on
                // SpouseState show under the dropdown.
                template.AddComponentParameter(14, "ValueExpression", (Expression<Func<uint>>)(() => spouse.SpouseState));
                template.CloseComponent();
                template.CloseElement();
                template.OpenComponent<TelerikValidationMessage<uint>>(15);
                template.AddComponentParameter(16, "For", (Expression<Func<uint>>)(() => spouse.SpouseState));
                template.CloseComponent();
            }));
            builder.CloseComponent();

            AddTextFormItem(builder, 8, "spouseZipCode", "workflow_step_spousalconsent_zipcode", true,
                () => enableAddress, () => spouse.SpouseZipCode, value => spouse.SpouseZipCode = value, () => spouse.SpouseZipCode);
        }

        private void AddTextFormItem(RenderTreeBuilder builder, int sequence, string id, string labelKey, bool withColon,
            Func<bool> isEnabled, Func<string> getValue, Action<string> setValue, Expression<Func<string>> valueExpression)
        {
            // A region gives each call its own sequence numbers, so the numbers 0 to 11 inside can
            // be reused for every field.
            builder.OpenRegion(sequence);
            builder.OpenComponent<FormItem>(0);
            builder.AddAttribute(1, "Template", (RenderFragment)(template =>
            {
                template.OpenElement(0, "div");
                template.AddAttribute(1, "class", "step-block");
                AddLabel(template, 2, id, labelKey, withColon);
                template.OpenComponent<TelerikTextBox>(3);
                template.AddComponentParameter(4, "Id", id);
                // The delegates run when the template renders, so the field reflects the current
                // enabled state and value instead of those at build time.
                template.AddComponentParameter(5, "Enabled", isEnabled());
                // Typing only changes the edit model through ValueChanged; this callback is what
                // copies the model to the component.
                template.AddComponentParameter(6, "OnChange", EventCallback.Factory.Create<object>(this, UpdateStep));
                template.AddComponentParameter(7, "Value", getValue());
                template.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
                // The same expression drives the binding and the validation message, which ties
                // each message to its own property.
                template.AddComponentParameter(9, "ValueExpression", valueExpression);
                template.CloseComponent();
                template.CloseElement();
                template.OpenComponent<TelerikValidationMessage<string>>(10);
                template.AddComponentParameter(11, "For", valueExpression);
                template.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private void AddLabel(RenderTreeBuilder builder, int sequence, string forId, string textKey, bool withColon)
        {
            // Uses a region so callers can pass any sequence number without clashing with the
            // numbers used here.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "label");
            builder.AddAttribute(1, "for", forId);
            builder.AddAttribute(2, "class", "k-label-switch");
            // The label text comes from the localizer by key, and the colon is appended as
            // separate content.
            builder.AddContent(3, ZenlariaLocalizer[textKey].ToString());
            if (withColon)
            {
                builder.AddContent(4, ":");
            }
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void BuildFormButtons(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "step-block");
            builder.AddMarkupContent(2, "<br>");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "savespouse");
            builder.OpenComponent<TelerikNotification>(5);
            // Keeps a reference to the notification so SaveCustomerSpouse can show the success
            // message in it.
            builder.AddComponentReferenceCapture(6, reference => SpouseSaveResult = (TelerikNotification)reference);
            builder.CloseComponent();
            builder.OpenComponent<TelerikButton>(7);
            // A submit button, so clicking it runs the form's validation before OnValidSubmit.
            builder.AddComponentParameter(8, "ButtonType", ButtonType.Submit);
            builder.AddComponentParameter(9, "Class", "save-button-primary");
            // Disabled while the customer address loads, so a submit cannot copy half-loaded
            // address fields.
            builder.AddComponentParameter(10, "Enabled", enableAddress);
            builder.AddComponentParameter(11, "ThemeColor", "primary");
            builder.AddAttribute(12, "ChildContent", (RenderFragment)(content =>
                content.AddContent(0, ZenlariaLocalizer["workflow_step_spousalconsent_save"].ToString())));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Validation rules for the spouse form, checked on submit by the form's
        /// DataAnnotationsValidator.
        /// </summary>
        protected class CustomerSpouse
        {
            [Required(ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_firstname_required")]
            [MaxLength(64, ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_firstname_maxlength")]
            public string SpouseFirstName { get; set; } = string.Empty;

            [Required(ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_lastname_required")]
            [MaxLength(64, ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_lastname_maxlength")]
            public string SpouseLastName { get; set; } = string.Empty;

            [Required(ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_address_required")]
            [MaxLength(64, ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_address_maxlength")]
            public string SpouseAddress { get; set; } = string.Empty;

            [Required(ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_city_required")]
            [MaxLength(48, ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_city_maxlength")]
            public string SpouseCity { get; set; } = string.Empty;


            /// <summary>
            /// The Range check of 1 to 1000 rejects the default and reset value 0 and reports the
            /// same required message, so the form cannot be submitted until a state is chosen.
            /// </summary>
            [Required(ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_state_required")]
            [Range(1, 1000, ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_state_required")]
            public uint SpouseState { get; set; }

            [Required(ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_zip_required")]
            [MaxLength(10, ErrorMessageResourceType = typeof(Lang), ErrorMessageResourceName = "workflow_step_spousalconsent_zip_maxlength")]
            public string SpouseZipCode { get; set; } = string.Empty;

        }
    }

}
