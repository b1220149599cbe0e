/*
 * Renders a Telerik form for creating or editing one customer treatment code. The user picks a
 * code from a dropdown and saves it, or, when the parent component allows, asks to delete it.
 * OnInitializedAsync loads the dropdown's option items and then sets the flag that enables the
 * buttons. A valid submit stamps creation data on new records, saves through the customer service
 * and asks the parent to reload. The parent component supplies EditVisible and ShowConfirm for
 * deletion.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.App.Components.Models;
using Zenlaria.Shared.Api.Models.User;
using System.Threading.Tasks;

namespace Zenlaria.App.Components.Customer.Treatment_Code
{
    public class CustTreatmentCodeEditComp : ComponentBase
    {
        [Parameter]
        public CustTreatmentCodeComp CustTreatmentCodeComp { get; set; }
        [Parameter]
        public List<CustomerTreatmentCode> CustomerTreatmentCodes { get; set; }
        [Parameter]
        public CustomerTreatmentCode ActiveCustomerTreatmentCode { get; set; }
        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }
        [Inject]
        private ICustomerService CustomerService { get; set; }
        [Inject]
        private IUserService UserService { get; set; }
        [Inject]
        private ISystemService SystemService { get; set; }
        /// <summary>
        /// Null until OnInitializedAsync assigns the fetched items, so the dropdown's first render
        /// has no data.
        /// </summary>
        private OptionItem[] treatmentCodes = null;
        /// <summary>
        /// Gates both buttons; it turns true only after the option items have been fetched, so a
        /// save cannot be submitted before the dropdown is populated.
        /// </summary>
        private bool display = false;

        protected override async Task OnInitializedAsync()
        {
            OptionItem[] tc = await SystemService.GetOptionItem(OptionClass.DecisionEngineTreatmentCodes);
            treatmentCodes = tc;
            // StateHasChanged runs before display is set, so a render it triggers shows the loaded
            // options with the buttons still disabled. The framework renders again once
            // OnInitializedAsync completes, and that render picks up display = true.
            StateHasChanged();
            display = true;
        }

        private async Task HandleValidSubmit()
        {
            User curUser = await UserService.GetUser();
            // A CreatedByUserId of 0 marks a record that has never been saved. Only then are the
            // UTC creation time and the current user's id stamped, so editing an existing code
            // keeps its original creator and time. UserId.Value throws if the user has no id.
            if (ActiveCustomerTreatmentCode.CreatedByUserId == 0)
            {
                ActiveCustomerTreatmentCode.CreatedOnUTC = DateTime.UtcNow;
                ActiveCustomerTreatmentCode.CreatedByUserId = curUser.UserId.Value;
            }
            // The save is awaited before Reload so the parent re-reads data that already includes
            // this change.
            await CustomerService.SaveCustomerTreatmentCode(ActiveCustomerTreatmentCode);
            await CustTreatmentCodeComp.Reload();
        }

        private void HandleInvalidSubmit()
        {
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TelerikForm>(0);
            // The form binds to the parameter object itself. The DataAnnotationsValidator in
            // FormValidation checks that object's attributes to decide whether OnValidSubmit or
            // OnInvalidSubmit fires.
            builder.AddComponentParameter(1, "Model", ActiveCustomerTreatmentCode);
            builder.AddComponentParameter(2, "Class", "form");
            builder.AddComponentParameter(3, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
            builder.AddComponentParameter(4, "OnInvalidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleInvalidSubmit));
            builder.AddAttribute(5, "FormItems", (RenderFragment)(itemsBuilder =>
            {
                itemsBuilder.OpenComponent<FormItem>(6);
                itemsBuilder.AddAttribute(7, "Template", (RenderFragment)(templateBuilder =>
                {
                    templateBuilder.OpenElement(8, "label");
                    templateBuilder.AddAttribute(9, "for", "treatment-code");
                    templateBuilder.AddAttribute(10, "class", "k-label k-form-label");
                    templateBuilder.AddContent(11, Lang["customer_treatment_code_treatmentcodes"].Value);
                    templateBuilder.CloseElement();
                    templateBuilder.AddMarkupContent(12, "\r\n                ");
                    // The dropdown is typed over OptionItem with a uint value. TextField and
                    // ValueField name OptionItem properties, so each option shows its Item text
                    // and yields its OptionItemId.
                    templateBuilder.OpenComponent<TelerikDropDownList<OptionItem, uint>>(13);
                    templateBuilder.AddComponentParameter(14, "Id", "treatment-code");
                    templateBuilder.AddComponentParameter(15, "Data", treatmentCodes);
                    templateBuilder.AddComponentParameter(16, "TextField", "Item");
                    templateBuilder.AddComponentParameter(17, "ValueField", "OptionItemId");
                    templateBuilder.AddComponentParameter(18, "Value", ActiveCustomerTreatmentCode.TreatmentCodeOptId);
                    // Writes the picked id straight into the bound model, with no intermediate
                    // copy held by this component.
                    templateBuilder.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<uint>(this, (uint value) =>
                    {
                        ActiveCustomerTreatmentCode.TreatmentCodeOptId = value;
                    }));
                    // ValueExpression names the bound property so the form can attach validation
                    // state and messages to this field.
                    templateBuilder.AddComponentParameter(20, "ValueExpression", (Expression<Func<uint>>)(() => ActiveCustomerTreatmentCode.TreatmentCodeOptId));
                    templateBuilder.AddComponentParameter(21, "DropDownListSettings", (RenderFragment)(settingsBuilder =>
                    {
                        settingsBuilder.OpenComponent<DropDownListPopupSettings>(22);
                        // Lets the popup size to its content instead of using a fixed height.
                        settingsBuilder.AddComponentParameter(23, "Height", "auto");
                        settingsBuilder.CloseComponent();
                    }));
                    templateBuilder.CloseComponent();
                }));
                itemsBuilder.CloseComponent();
            }));
            builder.AddAttribute(24, "FormValidation", (RenderFragment)(validationBuilder =>
            {
                validationBuilder.OpenComponent<DataAnnotationsValidator>(25);
                validationBuilder.CloseComponent();
            }));
            builder.AddAttribute(26, "FormButtons", (RenderFragment)(buttonsBuilder =>
            {
                buttonsBuilder.OpenElement(27, "div");
                buttonsBuilder.AddAttribute(28, "style", "display: grid; grid-template-columns: 1fr 1fr; width: 100%; margin-top: 1rem;");
                buttonsBuilder.OpenElement(29, "div");
                buttonsBuilder.AddAttribute(30, "style", "grid-column: 1");
                buttonsBuilder.OpenComponent<TelerikButton>(31);
                // The submit type routes the click through form validation, which then calls
                // HandleValidSubmit or HandleInvalidSubmit.
                buttonsBuilder.AddComponentParameter(32, "ButtonType", ButtonType.Submit);
                buttonsBuilder.AddComponentParameter(33, "Enabled", display);
                buttonsBuilder.AddComponentParameter(34, "Class", "btn btn-action btn-primary");
                buttonsBuilder.AddAttribute(35, "ChildContent", (RenderFragment)(contentBuilder =>
                {
                    contentBuilder.AddContent(36, Lang["generic_save_label"].Value);
                }));
                buttonsBuilder.CloseComponent();
                buttonsBuilder.CloseElement();
                buttonsBuilder.AddMarkupContent(37, "\r\n            ");
                buttonsBuilder.OpenElement(38, "div");
                buttonsBuilder.AddAttribute(39, "style", "grid-column: 2");
                // The delete button is rendered only while the parent reports EditVisible.
                // Clicking it calls the parent's ShowConfirm rather than deleting anything here.
                if (CustTreatmentCodeComp.EditVisible)
                {
                    buttonsBuilder.OpenComponent<TelerikButton>(40);
                    buttonsBuilder.AddComponentParameter(41, "ButtonType", ButtonType.Button);
                    buttonsBuilder.AddComponentParameter(42, "Enabled", display);
                    buttonsBuilder.AddComponentParameter(43, "Class", "btn btn-action btn-danger float-end");
                    buttonsBuilder.AddComponentParameter(44, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CustTreatmentCodeComp.ShowConfirm));
                    buttonsBuilder.AddAttribute(45, "ChildContent", (RenderFragment)(contentBuilder =>
                    {
                        contentBuilder.AddContent(46, Lang["generic_delete_label"].Value);
                    }));
                    buttonsBuilder.CloseComponent();
                }
                buttonsBuilder.CloseElement();
                buttonsBuilder.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
