/*
 * Edits one additional-information entry for the current customer and renders a Telerik form by
 * hand in BuildRenderTree. OnInitializedAsync loads the customer, the available information types,
 * the Yes/No/Other buttons and the company's required-field flags, and checks whether the stored
 * response has expired before setting display. While display is false only the notification host
 * is rendered, so every form control waits for that initialization. Saving, extending and deleting
 * all go through the parent CustAddInfoComp. The form is told to reload after saving and
 * extending, and it owns the delete confirmation. The chosen button writes Option, and Option 3 is
 * what makes the OtherReason field appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using vNext.BlazorComponents.FluentValidation;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Validation;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.RequiredFields;

namespace Zenlaria.App.Components.Customer.Additional_Info
{
    public class CustAddInfoEditComp : ComponentBase
    {
        /// <summary>
        /// The entry being edited. An Id of 0 marks a new entry, which OnInitializedAsync uses to
        /// filter out information types already in use.
        /// </summary>
        [Parameter] public AddlInfoDetail ActiveAddlInfoDetail { get; set; } = new();
        /// <summary>
        /// Parent list component. It is called to reload after saving or extending, asked whether
        /// Delete should show, and used to compute the extension multiplier.
        /// </summary>
        [Parameter] public CustAddInfoComp? CustAddInfoComp { get; set; }
        [Parameter] public List<AddlInfoDetail>? AddlInfoDetailsList { get; set; }

        /// <summary>
        /// Set only by the component reference capture in BuildRenderTree, so it stays null until
        /// the notification host has rendered.
        /// </summary>
        public TelerikNotification? Notification { get; set; }

        [Inject]
        private ISystemService SystemService { get; set; } = null!;

        [Inject]
        private ICustomerService CustomerService { get; set; } = null!;

        [Inject]
        private ISystemRequiredFieldsService SystemRequiredFieldsService { get; set; } = null!;

        [Inject]
        private IStringLocalizer<ResourceFiles.Lang> Lang { get; set; } = null!;

        /// <summary>
        /// The three Yes/No/Other buttons. Each GroupClass of "1", "2" or "3" is the value
        /// OnButtonClick stores in Option.
        /// </summary>
        private List<GroupButton>? selectableOptions;

        private AdditionalInformationRequiredFields reqFields = new();
        private CustomerModel customer = new();

        /// <summary>
        /// Starts empty so the dropdown has data before the options load, and is replaced in
        /// OnInitializedAsync.
        /// </summary>
        private OptionItem[] AddInfoTypes { get; set; } = Array.Empty<OptionItem>();

        /// <summary>
        /// Gates the form in BuildRenderTree. It turns true only at the end of OnInitializedAsync,
        /// after all lookups are done.
        /// </summary>
        private bool display;
        private CustomerAddlInfoValidator Validator { get; set; } = null!;

        /// <summary>
        /// Set only in ValidateResponseExpiration when a response exists and its window has not
        /// passed. Nothing here sets it back to false.
        /// </summary>
        private bool showExtendButton;


        protected override async Task OnInitializedAsync()
        {
            if (CustomerService != null)
            {
                // The customer must load first because its CompanyId selects the required-field
                // configuration further down.
                customer = await CustomerService.GetCustomer();
            }

            var options = await SystemService.GetOptionItem(OptionClass.AdditionalInformation, default);
            AddInfoTypes = options;

            // The filter only applies when adding a new entry. For example, if the list already
            // holds entries for option items 4 and 7, those two types are dropped from the
            // dropdown. An existing entry keeps the full list so its own type can still be shown.
            if (ActiveAddlInfoDetail.Id == 0 && AddlInfoDetailsList != null)
            {
                AddInfoTypes = AddInfoTypes.ExceptBy(AddlInfoDetailsList.Select(x => x.OptItemId), list => list.OptionItemId).ToArray();
            }

            selectableOptions = new List<GroupButton>
            {
                new GroupButton(string.Empty, Lang["generic_yes_capitalized"], "1"),
                new GroupButton(string.Empty, Lang["generic_no_capitalized"], "2"),
                new GroupButton(string.Empty, Lang["generic_other_label"], "3")
            };

            if (ActiveAddlInfoDetail.Option != null)
            {
                // Preselects the button whose GroupClass matches the stored Option, so Option 2
                // selects the second button.
                var button = selectableOptions.Where(x => x.GroupClass == ActiveAddlInfoDetail.Option.ToString()).First();
                if (button != null)
                {
                    button.Selected = true;
                }
            }

            // SetRequiredFields fills the service's AdditionalInformationRequiredFields property,
            // so it must be awaited before that property is read. A null result falls back to an
            // instance with default flags.
            await SystemRequiredFieldsService.SetRequiredFields(customer.CompanyId, RequiredFieldsForm.AdditionalInformationRequiredFields, RequiredFieldsGroup.Sales);
            reqFields = SystemRequiredFieldsService.AdditionalInformationRequiredFields ?? new AdditionalInformationRequiredFields();

            // Runs after the lookups because it can show a notification and set showExtendButton,
            // which RenderFormButtons reads.
            ValidateResponseExpiration();

            display = true;
            StateHasChanged();
        }

        /// <summary>
        /// Invoked by the form's OnValidSubmit, so it runs only after the FluentValidation
        /// validator accepts the model. It saves the entry and then asks the parent to reload its
        /// list.
        /// </summary>
        private async Task HandleValidSubmit()
        {
            await CustomerService.SaveAdditionalInfo(ActiveAddlInfoDetail);
            if (CustAddInfoComp != null)
            {
                await CustAddInfoComp.Reload();
            }

        }
        /// <summary>
        /// Bound to a plain button rather than the submit button, so the form does not run its
        /// validation before this save. The true argument is what distinguishes an extension from a
        /// normal save.
        /// </summary>
        private async Task ExtendAndSubmit()
        {
            await CustomerService.SaveAdditionalInfo(ActiveAddlInfoDetail, true);
            if (CustAddInfoComp != null)
            {
                await CustAddInfoComp.Reload();
            }
        }
        /// <summary>
        /// Builds at most one warning message. Nothing happens when NumDaysResponseExpires is null
        /// or not positive, or when DateOfResponse is null. Otherwise the message reports either
        /// that the response has expired or how many days remain.
        /// </summary>
        private void ValidateResponseExpiration()
        {
            string notificationText = string.Empty;

            if (ActiveAddlInfoDetail?.NumDaysResponseExpires != null)
            {
                if (ActiveAddlInfoDetail.NumDaysResponseExpires > 0)
                {
                    if (ActiveAddlInfoDetail.DateOfResponse != null)
                    {
                        // DateOfResponse is converted to a DateTime so that days can be added to
                        // it and subtracted from today.
                        var resposneTimeInDays = Convert.ToDateTime(ActiveAddlInfoDetail.DateOfResponse);
                        // The response counts as expired only when today is strictly after the
                        // response date plus the current window. On the last day itself it is still
                        // current, so the extend button shows. Each extension adds one more base
                        // period to the window.
                        if (DateTime.Today > resposneTimeInDays.AddDays(Convert.ToDouble(ActiveAddlInfoDetail.NumDaysResponseExpires) * CustAddInfoComp.ExtensionMultiplier(ActiveAddlInfoDetail)))
                        {
                            notificationText = Lang["customer_additional_response_expired"];
                        }
                        else
                        {
                            showExtendButton = true;

                            long? timeDifference = null;

                            // The remaining days are measured against the extended window,
                            // NumTimesExtended plus one periods, once the entry has been extended
                            // at least once.
                            if (ActiveAddlInfoDetail.NumTimesExtended >= 1)
                            {
                                var difference = ActiveAddlInfoDetail.NumDaysResponseExpires * (ActiveAddlInfoDetail.NumTimesExtended + 1);
                                // Worked numbers: with 30 days per period, one prior extension and
                                // a response 10 days ago, this is 60 + (-10) = 50. The date
                                // difference is negative for past responses, so adding it
                                // subtracts the elapsed days.
                                timeDifference = (difference + (resposneTimeInDays - DateTime.Today).Days);
                                notificationText = Lang["customer_additional_response_expiration_time", $"{timeDifference}"];
                            }
                            else
                            {
                                var difference = (long?)ActiveAddlInfoDetail.NumDaysResponseExpires;
                                // Worked numbers: with a 30-day period and a response 10 days ago,
                                // this is 30 + (-10) = 20. The figure is passed to the localized
                                // message as its only argument.
                                timeDifference = (difference + (resposneTimeInDays - DateTime.Today).Days);
                                notificationText = Lang["customer_additional_response_expiration_time", $"{timeDifference}"];
                            }
                        }
                    }
                }
            }
            // An empty text means no warning applies, so nothing is shown.
            if (notificationText != string.Empty)
            {
                // A CloseAfter of 0 means no timed close, and Closable false removes the close
                // button, so the warning stays on screen.
                var notification = new NotificationModel
                {
                    Text = notificationText,
                    ThemeColor = "warning",
                    CloseAfter = 0,
                    Closable = false
                };

                Notification.Show(notification);
            }
        }
        /// <summary>
        /// Converts the button's GroupClass to a number and stores it in Option.
        /// RenderFormItemsTemplate checks this value to decide whether the Other field is shown.
        /// </summary>
        void OnButtonClick(GroupButton button)
        {
            ActiveAddlInfoDetail.Option = Convert.ToUInt16(button.GroupClass);
        }
        /// <summary>
        /// Adds the required-field CSS class only when the flag from reqFields is set. Otherwise it
        /// returns no class.
        /// </summary>
        private string GetRequiredFieldClass(bool isRequired)
        {
            if (isRequired == false)
            {
                return string.Empty;
            }

            return "required-field";
        }

        /// <summary>
        /// The sequence numbers are fixed literals that the renderer uses to match elements between
        /// renders, so each must stay unique and unchanged. The notification host is always
        /// rendered, outside the display check, so its reference can be captured before the form
        /// appears.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TelerikNotification>(0);
            builder.AddAttribute(1, "Template", (RenderFragment<NotificationModel>)(context => content =>
            {
                // Casting to MarkupString makes the notification text render as HTML rather than
                // as encoded text.
                content.AddContent(2, (MarkupString)context.Text);
            }));
            builder.AddComponentReferenceCapture(3, value =>
            {
                Notification = (TelerikNotification)value;
            });
            builder.CloseComponent();

            if (display)
            {
                builder.OpenComponent<TelerikForm>(4);
                builder.AddComponentParameter(5, "Model", ActiveAddlInfoDetail);
                builder.AddComponentParameter(6, "Class", "form");
                builder.AddComponentParameter(7, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
                // FormItems declares the three fields. FormItemsTemplate then decides which of
                // them are laid out and in what order.
                builder.AddAttribute(8, "FormItems", (RenderFragment)RenderFormItems);
                builder.AddAttribute(55, "FormItemsTemplate", (RenderFragment<FormItemsTemplateContext>)RenderFormItemsTemplate);
                // Hands the Validator property to FluentValidationValidator, which supplies the
                // rules checked before OnValidSubmit fires.
                builder.AddAttribute(63, "FormValidation", (RenderFragment)(validation =>
                {
                    validation.OpenComponent<FluentValidationValidator>(64);
                    validation.AddComponentParameter(65, "Validator", Validator);
                    validation.CloseComponent();
                }));
                builder.AddAttribute(66, "FormButtons", (RenderFragment)RenderFormButtons);
                builder.CloseComponent();
            }
        }

        /// <summary>
        /// Each FormItem's Field string is the key RenderFormItemsTemplate uses to find it again,
        /// so renaming one here means renaming it there too.
        /// </summary>
        private void RenderFormItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<FormItem>(9);
            builder.AddComponentParameter(10, "Field", "OptItemId");
            builder.AddAttribute(11, "Template", (RenderFragment)(template =>
            {
                template.OpenElement(12, "label");
                template.AddAttribute(13, "for", "informationType");
                // Only the information-type label gets the required marker, driven by
                // IsInformationTypeRequired.
                template.AddAttribute(14, "class", GetRequiredFieldClass(reqFields.IsInformationTypeRequired) + " k-label k-form-label");
                template.AddContent(15, (string)Lang["customer_additional_information_type"]);
                template.AddContent(16, ":");
                template.CloseElement();
                template.AddMarkupContent(17, "\r\n                    ");

                template.OpenComponent<TelerikDropDownList<OptionItem, uint?>>(18);
                template.AddComponentParameter(19, "Id", "informationType");
                template.AddComponentParameter(20, "Data", AddInfoTypes);
                template.AddComponentParameter(21, "TextField", "Item");
                template.AddComponentParameter(22, "ValueField", "OptionItemId");
                // Value, ValueChanged and ValueExpression together form the two-way binding to
                // OptItemId. The expression tells the form which model field the dropdown edits.
                template.AddComponentParameter(23, "Value", ActiveAddlInfoDetail.OptItemId);
                template.AddComponentParameter(24, "ValueChanged", EventCallback.Factory.Create<uint?>(this, value =>
                {
                    ActiveAddlInfoDetail.OptItemId = value;
                }));
                template.AddComponentParameter(25, "ValueExpression", (Expression<Func<uint?>>)(() => ActiveAddlInfoDetail.OptItemId));
                template.AddAttribute(26, "DropDownListSettings", (RenderFragment)(settings =>
                {
                    settings.OpenComponent<DropDownListPopupSettings>(27);
                    settings.AddComponentParameter(28, "Height", "auto");
                    settings.CloseComponent();
                }));
                template.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(29, "\r\n            ");

            builder.OpenComponent<FormItem>(30);
            // "add-info-option" is not a model property. It only labels this custom button-group
            // item so the layout template can find it.
            builder.AddComponentParameter(31, "Field", "add-info-option");
            builder.AddAttribute(32, "Template", (RenderFragment)(template =>
            {
                template.OpenElement(33, "label");
                template.AddAttribute(34, "for", "add-info-option");
                template.AddAttribute(35, "class", " k-label k-form-label");
                template.AddContent(36, (string)Lang["customer_additional_select_option"]);
                template.AddContent(37, ":");
                template.CloseElement();
                template.AddMarkupContent(38, "\r\n                    ");

                template.OpenComponent<TelerikButtonGroup>(39);
                template.AddComponentParameter(40, "SelectionMode", ButtonGroupSelectionMode.Single);
                template.AddComponentParameter(41, "Class", "appointment-status-input");
                template.AddAttribute(42, "ChildContent", (RenderFragment)(group =>
                {
                    // A null option list renders an empty group instead of failing.
                    foreach (var item in selectableOptions ?? new List<GroupButton>())
                    {
                        group.OpenComponent<ButtonGroupToggleButton>(43);
                        // Each click handler captures its own loop item, so it writes that
                        // button's GroupClass into Option.
                        group.AddComponentParameter(44, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnButtonClick(item)));
                        group.AddComponentParameter(45, "Selected", item.Selected);
                        group.AddComponentParameter(46, "SelectedChanged", EventCallback.Factory.Create<bool>(this, value =>
                        {
                            item.Selected = value;
                        }));
                        group.AddAttribute(47, "ChildContent", (RenderFragment)(buttonContent =>
                        {
                            buttonContent.OpenElement(48, "span");
                            buttonContent.AddContent(49, item.Text);
                            buttonContent.CloseElement();
                        }));
                        group.CloseComponent();
                    }
                }));
                template.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(50, "\r\n            ");

            // This item has no template, so the form builds the default editor for the OtherReason
            // property. Its Class carries the comment-required marker.
            builder.OpenComponent<FormItem>(51);
            builder.AddComponentParameter(52, "LabelText", (string)Lang["generic_other_label"]);
            builder.AddComponentParameter(53, "Class", GetRequiredFieldClass(reqFields.IsCommentRequired));
            builder.AddComponentParameter(54, "Field", "OtherReason");
            builder.CloseComponent();
        }

        /// <summary>
        /// First throws if any of these Field keys is missing from the declared items. The Other
        /// field is rendered only while Option equals 3, the value stored by the third button.
        /// </summary>
        private RenderFragment RenderFormItemsTemplate(FormItemsTemplateContext formContext) => builder =>
        {
            var items = formContext.Items.Cast<IFormItem>().ToList();

            builder.OpenComponent<TelerikFormItemRenderer>(56);
            builder.AddComponentParameter(57, "Item", items.First(x => x.Field == "OptItemId"));
            builder.CloseComponent();
            builder.AddMarkupContent(58, "\r\n            ");

            builder.OpenComponent<TelerikFormItemRenderer>(59);
            builder.AddComponentParameter(60, "Item", items.First(x => x.Field == "add-info-option"));
            builder.CloseComponent();

            if (ActiveAddlInfoDetail.Option == 3)
            {
                builder.OpenComponent<TelerikFormItemRenderer>(61);
                builder.AddComponentParameter(62, "Item", items.First(x => x.Field == "OtherReason"));
                builder.CloseComponent();
            }
        };

        /// <summary>
        /// Builds the button row in three cells: Save, Extend and Delete.
        /// </summary>
        private void RenderFormButtons(RenderTreeBuilder builder)
        {
            builder.OpenElement(67, "div");
            builder.AddAttribute(68, "style", "display: grid; grid-template-columns: 1fr 1fr; width: 100%;");

            builder.OpenElement(69, "div");
            builder.AddAttribute(70, "style", "grid-column: 1");
            // Save appears only once an information type has been chosen, and it submits the form
            // so validation runs first.
            if (ActiveAddlInfoDetail?.OptItemId != null)
            {
                builder.OpenComponent<TelerikButton>(71);
                builder.AddComponentParameter(72, "ButtonType", ButtonType.Submit);
                builder.AddComponentParameter(73, "Class", "btn btn-action btn-primary");
                builder.AddAttribute(74, "ChildContent", (RenderFragment)(content =>
                {
                    content.AddContent(75, (string)Lang["generic_save_label"]);
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.AddMarkupContent(76, "\r\n                ");

            builder.OpenElement(77, "div");
            builder.AddAttribute(78, "style", "grid-column: 2");
            // Extend shows only when ValidateResponseExpiration found an unexpired response.
            if (showExtendButton)
            {
                builder.OpenComponent<TelerikButton>(79);
                builder.AddComponentParameter(80, "ButtonType", ButtonType.Button);
                builder.AddComponentParameter(81, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ExtendAndSubmit));
                builder.AddComponentParameter(82, "Class", "btn btn-action btn-primary");
                builder.AddAttribute(83, "ChildContent", (RenderFragment)(content =>
                {
                    content.AddContent(84, (string)Lang["customer_additional_extend"]);
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.AddMarkupContent(85, "\r\n                ");

            builder.OpenElement(86, "div");
            builder.AddAttribute(87, "style", "grid-column: 3");
            // Delete shows only when the parent reports EditVisible. Clicking it runs the parent's
            // ShowConfirm instead of deleting directly.
            if (CustAddInfoComp?.EditVisible ?? false)
            {
                builder.OpenComponent<TelerikButton>(88);
                builder.AddComponentParameter(89, "ButtonType", ButtonType.Button);
                builder.AddComponentParameter(90, "Class", "btn btn-action btn-danger float-end");
                builder.AddComponentParameter(91, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(CustAddInfoComp.ShowConfirm)));
                builder.AddAttribute(92, "ChildContent", (RenderFragment)(content =>
                {
                    content.AddContent(93, (string)Lang["generic_delete_label"]);
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
