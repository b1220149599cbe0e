/*
 * Backs the edit form for one customer phone. On init it builds the Hide/Show options, checks
 * whether the user's groups allow changing visibility, and loads the company's required phone
 * fields. Saving is handed to the parent component. Verification is a sequence of steps: VbtClick
 * stores the digits-only number, then Resend and Confirm reuse it, and flags such as
 * NeedsVerification, WrongPin and FailedVerification drive what the form shows.
 */
using FluentValidation;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Validation;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;
using vNext.BlazorComponents.FluentValidation;

namespace Zenlaria.App.Components.Customer.Phone {

    /// <summary>
    /// CustPhoneEditComp.razor.cs
    /// </summary>
    public partial class CustPhoneEditComp : ComponentBase {
        /// <summary>
        /// Parent component that performs the actual save.
        /// </summary>
        [Parameter] public CustPhoneComp CustPhoneComp { get; set; }
        [Parameter] public CustomerPhone ActivePhone { get; set; }
        [Parameter] public OptionItem[] PhoneTypes { get; set; }
        public TelerikNotification Notification { get; set; }
        [Inject] IPhoneVerificationService PhoneVerificationService { get; set; }
        [Inject] IStringLocalizer<Lang> Lang { get; set; }
        [Inject] ISystemRequiredFieldsService SystemRequiredFieldsService { get; set; }
        [Inject] IUserService UserService { get; set; }
        CustomerPhoneValidator Validator { get; set; }
        /// <summary>
        /// Stays null when ActivePhone is null at initialization, because the lookup is then
        /// skipped.
        /// </summary>
        private Zenlaria.Shared.Api.Models.System.RequiredFields.PhoneRequiredFields requiredFields;
        private List<DdlBool> DisplayDdl { get; set; }
        bool allowChangeVisibility;

        bool IsPhoneNumberVerified { get; set; }
        bool NeedsVerification { get; set; }
        bool WrongPin { get; set; }
        bool FailedVerification { get; set; }
        int PinAttempts { get; set; }

        protected override async Task OnInitializedAsync() {
            DisplayDdl = [
                new DdlBool { Id = true, Type = "Hide" },
                new DdlBool { Id = false, Type = "Show" },
            ];
            var groups = await UserService.GetUserGroups();
            // Visibility changes are allowed only for users in a group with exactly this name.
            allowChangeVisibility = groups.Where(group => group.Name == "hide_unhide_customer_attributes").Any();
            if (ActivePhone != null) {
                // This call fills the service's PhoneRequiredFields, which is read on the next
                // line, so the two must stay in this order.
                await SystemRequiredFieldsService.SetRequiredFields(ActivePhone.CompanyId, RequiredFieldsForm.PhoneRequiredFields, RequiredFieldsGroup.All);
                this.requiredFields = SystemRequiredFieldsService.PhoneRequiredFields;
            }
        }

        /// <summary>
        /// Handles the OnValidSubmit event and saves customer phone number.
        /// </summary>
        private async Task HandleValidSubmit() {
            await CustPhoneComp.PhoneSave(ActivePhone);
        }

        private void HandleInvalidSubmit() {
        }



        private string CellNumber { get; set; } = string.Empty;
        async Task VbtClick() {
            IsPhoneNumberVerified = false;
            // Strips every non-digit character, so "(555) 123-4567" becomes "5551234567".
            var regex = new Regex("[^0-9]");
            CellNumber = regex.Replace(ActivePhone.Number, string.Empty);
            // Clears any PIN left from an earlier attempt before a new code is requested.
            ActivePhone.VbtPin = string.Empty;

            var status = await PhoneVerificationService.BeginVerification(CellNumber);
            // When the service needs no confirmation, the phone is marked verified at once and no
            // PIN entry is shown.
            if (!status.NeedsConfirmation) {
                IsPhoneNumberVerified = true;
                ActivePhone.IsVerified = IsPhoneNumberVerified;
            } else {
                IsPhoneNumberVerified = false;
                NeedsVerification = true;
            }
        }

        async Task Resend() {
            // Reuses CellNumber from the last VbtClick. Before any VbtClick it is still an empty
            // string.
            await PhoneVerificationService.BeginVerification(CellNumber);
        }

        async Task Confirm() {
            var phoneVerified = await PhoneVerificationService.Confirm(CellNumber, ActivePhone.VbtPin);
            if (phoneVerified) {
                NeedsVerification = false;
                IsPhoneNumberVerified = true;
                ActivePhone.IsVerified = IsPhoneNumberVerified;
            } else {
                // The count is kept across calls. Failures one to four keep PIN entry open with
                // WrongPin set. The fifth failure closes it and sets FailedVerification.
                PinAttempts++;
                if (PinAttempts >= 5) {
                    FailedVerification = true;
                    NeedsVerification = false;
                    WrongPin = false;
                } else {
                    NeedsVerification = true;
                    WrongPin = true;
                }
            }
        }

        /// <summary>
        /// Only hides the PIN step. ActivePhone.IsVerified and PinAttempts keep their current
        /// values.
        /// </summary>
        void Cancel() {
            IsPhoneNumberVerified = false;
            NeedsVerification = false;
        }

        string GetRequiredFieldClass(bool? isRequired) {
            // A null setting counts as not required and yields no CSS class.
            return isRequired.GetValueOrDefault() ? "required-field" : string.Empty;
        }
    }
}
