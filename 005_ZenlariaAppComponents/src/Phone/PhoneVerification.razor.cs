/*
 * Verifies a customer's phone number in one or two steps and saves it once verified. SendCode asks
 * the verification service to begin; if the service needs no confirmation, the number is saved at
 * once, otherwise the user types the received code and ConfirmCode checks it. SaveVerifiedPhone
 * writes the result into the CustomerPhone parameter, sets a cell phone type on new records,
 * strips formatting, persists through the customer service and raises PhoneUpdated. IsLoading,
 * IsAwaitingConfirmation and ErrorMessage decide which rows, labels and buttons BuildRenderTree
 * shows.
 */
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Shared.Api.Models.Customer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;

namespace Zenlaria.App.Components.Phone;

public class PhoneVerification : ComponentBase
{
    /// <summary>
    /// Defaults to an empty phone so the component can render without one from the parent.
    /// </summary>
    [Parameter]
    public CustomerPhone? CustomerPhone { get; set; } = new();

    [Parameter]
    public EventCallback PhoneUpdated { get; set; }

    [Parameter]
    public bool NoPhoneOnRecord { get; set; }

    [Inject]
    private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; } = null!;
    [Inject]
    private IPhoneVerificationService PhoneVerificationService { get; set; } = null!;
    [Inject]
    private ICustomerService CustomerService { get; set; } = null!;
    [Inject]
    private ISystemService SystemService { get; set; } = null!;

    [Inject] private IWorkflowProvider workflowProvider { get; set; } = null!;

    /// <summary>
    /// The object the text boxes edit and the render reads; it is only ever assigned a new instance
    /// or a non-null parameter, so it is not null when rendering.
    /// </summary>
    private CustomerPhone? Phone { get; set; } = new();
    /// <summary>
    /// Becomes true once a code request succeeds; it enables the confirm button and turns the send
    /// label into resend.
    /// </summary>
    private bool IsAwaitingConfirmation { get; set; }
    private string ErrorMessage { get; set; } = string.Empty;
    private bool IsLoading { get; set; }

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
    }

    protected override async Task OnParametersSetAsync()
    {
        if (CustomerPhone is not null)
        {
            // Task.Run hands back the same reference, so Phone and CustomerPhone are one object,
            // and edits in the text boxes change the parent's instance directly.
            var phone = await Task.Run(() => CustomerPhone);
            Phone = phone;
        }
    }

    private async Task SendCode()
    {
        if (Phone is not null)
        {
            IsLoading = true;
            ErrorMessage = string.Empty;

            try
            {
                var result = await PhoneVerificationService.BeginVerification(Phone!.Number);

                // A result counts as success only when it is non-null and carries no error
                // message; otherwise a generic service error is shown.
                if (result is not null && string.IsNullOrEmpty(result.ErrorMessage))
                {
                    // When no code is needed, the number is marked verified and saved straight
                    // away.
                    if (!result.NeedsConfirmation)
                    {
                        Phone.IsVerified = true;
                        await SaveVerifiedPhone();
                    }

                    // Also set after an immediate save; the render still shows Verified, because
                    // IsVerified is checked before this flag.
                    IsAwaitingConfirmation = true;
                }
                else
                {
                    ErrorMessage = ZenlariaLocalizer["phone_verification_service_error"];
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown as the same generic message; finally clears IsLoading in
                // every case.
                ErrorMessage = ZenlariaLocalizer["phone_verification_service_error"];
            }
            finally
            {
                IsLoading = false;
            }
        }        
    }

    /// <summary>
    /// Writes the verified number back into CustomerPhone, saves it and notifies the parent.
    /// </summary>
    private async Task SaveVerifiedPhone()
    {
        // While Phone and CustomerPhone are the same object, these copies leave the values
        // unchanged.
        CustomerPhone!.IsVerified = true;
        CustomerPhone!.VbtPin = Phone!.VbtPin;
        CustomerPhone!.Number = Phone!.Number;

        // A phone without an Id is new and needs a type, so the cell phone type is looked up.
        if (!CustomerPhone!.Id.HasValue)
        {
            var cellPhoneType = await SystemService.GetCellPhoneType();
            if (cellPhoneType != null)
            {
                CustomerPhone!.TypeId = cellPhoneType.OptionItemId;
            }
            else
            {
                // Without a cell type nothing is saved and the parent is not notified, although
                // IsVerified is already true.
                ErrorMessage = ZenlariaLocalizer["phone_verification_missing_cell_type"];
                return;
            }
        }

        // Removes every non-digit; for example "(555) 123-4567" becomes "5551234567".
        CustomerPhone.Number = Regex.Replace(CustomerPhone.Number, @"[^\d]+", string.Empty);
        // Forced to primary only when the customer has no phone yet; otherwise IsPrimary stays as
        // it is.
        if (NoPhoneOnRecord == true)
        {
            CustomerPhone.IsPrimary = true;
        }

        await CustomerService.ModifyPhone(CustomerPhone);

        // The parent is told only after ModifyPhone has finished.
        await PhoneUpdated.InvokeAsync();
    }

    private void PhoneNumberChanged()
    {
        // Editing an already verified number clears IsVerified, which re-enables the send button
        // and shows the code row again.
        if (Phone is not null && Phone.IsVerified)
        {
            Phone.IsVerified = false;
            StateHasChanged();
        }
    }

    private async Task ConfirmCode()
    {
        if (Phone is not null)
        {
            IsLoading = true;
            ErrorMessage = string.Empty;

            try
            {
                var confirmed = await PhoneVerificationService.Confirm(Phone!.Number, Phone!.VbtPin);

                // The return still runs the finally block, so IsLoading is cleared on a mismatch
                // too.
                if (confirmed == false)
                {
                    ErrorMessage = ZenlariaLocalizer["phone_verification_code_doesnt_match"];
                    return;
                }

                Phone!.IsVerified = confirmed;

                await SaveVerifiedPhone();
            }
            catch (Exception ex)
            {
                ErrorMessage = ZenlariaLocalizer["phone_verification_service_error"];
            }
            finally
            {
                IsLoading = false;
            }
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "vbt-container");
        // The loader is drawn above the form rather than replacing it.
        if (IsLoading)
        {
            builder.OpenComponent<ZenlariaLoader>(3);
            builder.CloseComponent();
        }

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "phone-verification-field");
        builder.OpenElement(7, "label");
        builder.AddAttribute(8, "style", "float: left;");
        builder.AddContent(10, ZenlariaLocalizer["phone_verification_phonenumber"].Value);
        builder.AddMarkupContent(11, " :");
        builder.CloseElement();

        builder.OpenComponent<TelerikTextBox>(13);
        builder.AddComponentParameter(14, "OnChange", EventCallback.Factory.Create<object>(this, PhoneNumberChanged));
        builder.AddComponentParameter(15, "Width", "120px");
        builder.AddComponentParameter(16, "Value", Phone!.Number);
        builder.AddComponentParameter(17, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => { Phone!.Number = value; }));
        builder.AddComponentParameter(18, "ValueExpression", (Expression<Func<string>>)(() => Phone!.Number));
        builder.CloseComponent();

        builder.OpenComponent<TelerikButton>(20);
        builder.AddComponentParameter(21, "Class", "vbt-button");
        // Sending is disabled once the number is verified.
        builder.AddComponentParameter(22, "Enabled", !Phone!.IsVerified);
        builder.AddComponentParameter(23, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SendCode));
        builder.AddComponentParameter(24, "ThemeColor", "primary");
        builder.AddComponentParameter(25, "Title", ZenlariaLocalizer["phone_verification_send_code"].Value);
        builder.AddAttribute(26, "ChildContent", (RenderFragment)(content =>
        {
            // Label priority: verified, then awaiting a code, then send.
            if (Phone!.IsVerified)
            {
                content.AddContent(27, ZenlariaLocalizer["generic_verified"].Value);
            }
            else if (IsAwaitingConfirmation)
            {
                content.AddContent(28, ZenlariaLocalizer["phone_verification_resend_code"].Value);
            }
            else
            {
                content.AddContent(29, ZenlariaLocalizer["phone_verification_send_code"].Value);
            }
        }));
        builder.CloseComponent();
        builder.CloseElement();

        // The code row is hidden once the number is verified.
        if (!Phone!.IsVerified)
        {
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "phone-verification-field");
            builder.AddAttribute(32, "style", "margin-top:10px;");
            builder.OpenElement(34, "label");
            builder.AddAttribute(35, "style", "float: left;");
            builder.AddContent(37, ZenlariaLocalizer["phone_verification_verification_code"].Value);
            builder.AddMarkupContent(38, " :");
            builder.CloseElement();

            builder.OpenComponent<TelerikTextBox>(40);
            builder.AddComponentParameter(41, "Width", "120px");
            builder.AddComponentParameter(42, "Value", Phone!.VbtPin);
            builder.AddComponentParameter(43, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => { Phone!.VbtPin = value; }));
            builder.AddComponentParameter(44, "ValueExpression", (Expression<Func<string>>)(() => Phone!.VbtPin));
            builder.CloseComponent();

            builder.OpenComponent<TelerikButton>(46);
            builder.AddComponentParameter(47, "Class", "vbt-button");
            // Confirming is only possible after a code was requested successfully.
            builder.AddComponentParameter(48, "Enabled", IsAwaitingConfirmation);
            builder.AddComponentParameter(49, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmCode));
            builder.AddComponentParameter(50, "ThemeColor", "primary");
            builder.AddComponentParameter(51, "Title", ZenlariaLocalizer["phone_verification_confirm_code"].Value);
            builder.AddAttribute(52, "ChildContent", (RenderFragment)(content =>
            {
                content.AddContent(53, ZenlariaLocalizer["phone_verification_confirm"].Value);
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        if (!string.IsNullOrEmpty(ErrorMessage))
        {
            builder.OpenElement(54, "div");
            builder.AddAttribute(55, "class", "phone-verification-field");
            builder.OpenElement(57, "label");
            builder.AddAttribute(58, "class", "error-message");
            builder.AddContent(60, ErrorMessage);
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
    }
}
