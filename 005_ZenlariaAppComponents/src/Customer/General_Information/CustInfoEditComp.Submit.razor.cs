/*
 * Loads a customer's stored details into an editable model and runs the edit form's submit flow:
 * validation, a rule-gated duplicate SSN check, email deliverability and military-status
 * confirmations, NIN type derivation, save, and callbacks to the parent component. SetModel must
 * run before any submit, because it creates the EditContext and records initialEmailAddress, which
 * the submit path compares against. Submit state is shared through fields: saving, isDuplicate,
 * isEmailResultConfirmed, EmailValidationResult and the pending status used by the confirmation
 * dialog. The status and email dialog handlers feed back into this flow: the email confirmation
 * resubmits, and the status confirmation applies a pending value.
 */
using CustomerStatus = Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus;
using FluentValidation;
using FluentValidation.Results;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using System.Globalization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Validation;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Shared.Api.Models.Communication;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;


namespace Zenlaria.App.Components.Customer.General_Information
{
    /// <summary>
    /// Handles the customer information edit feature.
    /// </summary>
    public partial class CustInfoEditComp : ComponentBase
    {
        /// <summary>
        /// Method to mapping customer data to the data model.
        /// </summary>
        private void SetModel()
        {
            // The birthdate string is parsed according to the current culture. In any culture
            // other than en-US or es-US it stays null. Convert.ToDateTime on a null string yields
            // DateTime.MinValue, which the MinValue check further down turns back into null.
            DateTime? _Birthdate = null;
            if (CultureInfo.CurrentCulture.Name == "en-US")
                _Birthdate = Convert.ToDateTime(CustomerDetails?.Birthdate);
            else if (CultureInfo.CurrentCulture.Name == "es-US")
            {
                // For es-US, the string is split on spaces and its first two parts are swapped
                // before parsing. For example, "12 05 1980" is parsed as "05 12 1980".
                string[] birthdateValues = CustomerDetails?.Birthdate.Split(" ");
                string strFinalDate = birthdateValues[1] + " " + birthdateValues[0] + " " + birthdateValues[2];
                _Birthdate = Convert.ToDateTime(strFinalDate);
            }

            // Stored amounts of 0 become null, so those inputs show empty rather than zero. Dashes
            // are stripped from the SSN ("123-45-6789" becomes "123456789"), but Ein and
            // ConfirmEin take the stored Ssn unchanged. OnlineUsername and MobileProfileId come
            // from the first editable online profile. ExistingOnlineUsername rebuilds the comma
            // list through a HashSet, so "a,b,a" keeps each name once.
            Customer = new CustomerEdit()
            {
                Id = this.CustomerDetails!.Id,
                CompanyId = this.CustomerDetails!.CompanyId,
                CustomerType = CustomerDetails?.CustomerType,
                CaseNum = CustomerDetails?.CaseNumber,
                FirstName = CustomerDetails?.FirstName,
                MiddleName = CustomerDetails?.MiddleName,
                LastName = CustomerDetails?.LastName,
                Suffix = CustomerDetails?.Suffix,
                Dba = CustomerDetails?.Dba,
                Ssn = CustomerDetails?.Ssn?.Replace("-", string.Empty),
                ConfirmSsn = CustomerDetails?.Ssn?.Replace("-", string.Empty),
                BirthDate = _Birthdate,
                MaritalStatus = CustomerDetails?.MaritalStatus == null ? null : (uint)CustomerDetails?.MaritalStatus,
                Language = CustomerDetails?.PreferredLangId,
                MaxAdvLoanAmount = CustomerDetails?.MaxAdvLoanAmount == 0 ? null : CustomerDetails?.MaxAdvLoanAmount,
                MaxTtlLoanAmount = CustomerDetails?.MaxTtlLoanAmount == 0 ? null : CustomerDetails?.MaxTtlLoanAmount,
                MaxLocLoanAmount = CustomerDetails?.MaxLocLoanAmount == 0 ? null : CustomerDetails?.MaxLocLoanAmount,
                MaxIntLoanAmount = CustomerDetails?.MaxIntLoanAmount == 0 ? null : CustomerDetails?.MaxIntLoanAmount,
                EmailAddress = CustomerDetails?.EmailAddress,
                OnlineUsername = OnlineUsernames?.Where(x => x.IsEditable == true)?.FirstOrDefault()?.Username,
                ExistingOnlineUsername = string.Join(",", new HashSet<string>(OnlineUsernamesString.Split(','))),
                MobileProfileId = OnlineUsernames?.Where(x => x.IsEditable == true)?.FirstOrDefault()?.Id,
                EyeColor = CustomerDetails?.EyeColor == null ? null : (uint)CustomerDetails?.EyeColor,
                Race = CustomerDetails?.Race == null ? null : (uint)CustomerDetails?.Race,
                Weight = CustomerDetails?.Weight,
                Height = CustomerDetails?.Height,
                Sex = CustomerDetails?.Sex,
                StatusId = CustomerDetails?.StatusId,
                Status = CustomerDetails?.Status,
                HeardAboutId = CustomerDetails?.HeardAboutId,
                IsMilitary = CustomerDetails?.IsMilitary,
                ReferralId = CustomerDetails?.ReferralId, // (referral person)
                ReferrerId = CustomerDetails?.ReferrerId, // (referring person)
                StoreId = CustomerDetails?.StoreId,
                TimeInCountry = CustomerDetails?.TimeInCountry,
                PaydayLastSixMonths = CustomerDetails?.PaydayLastSixMonths,
                TypeOfBusiness = CustomerDetails?.TypeOfBusiness,
                BusinessDescription= CustomerDetails?.BusinessDecription,
                WorkersCompPolicyAmount = CustomerDetails?.WorkCompAmount == 0 ? null : CustomerDetails?.WorkCompAmount,
                WorkersCompRenewalDate = CustomerDetails?.WorkCompRenewalDate,
                AnnualCCLimitAmount = CustomerDetails?.AnnualCcLimit == 0 ? null : CustomerDetails?.AnnualCcLimit,
                CheckPreferredRate = CustomerDetails?.ChkPreferredRate == 0 ? null : CustomerDetails?.ChkPreferredRate,
                Ein = CustomerDetails?.Ssn,
                ConfirmEin = CustomerDetails?.Ssn,
                NinTypeId = CustomerDetails?.NinTypeId,
                CorpDocId = CustomerDetails?.CorpDocIdNum,
                ExemptCertNum = CustomerDetails?.ExemptCertNum,
                WorkCompExempt = CustomerDetails?.WorkCompExempt,
                WorkCompNum = CustomerDetails?.WorkCompNum,
                PreferredTimezone = CustomerDetails?.PreferredTimezoneId == null ? null : (long)CustomerDetails?.PreferredTimezoneId
            };            

            // Keeps the loaded address so HandleValidSubmit calls the email validation service
            // only when the address has actually changed.
            initialEmailAddress = Customer.EmailAddress;

            // Sets the customer type selector from the model; ChangeCustType and HandleValidSubmit
            // copy it back into Customer.CustomerType.
            CustType = (Lms.Api.Enumeration.CustomerType)Customer.CustomerType;

            // If Customer's NIN type is not SSN or TIN, then that customer is set to NoSsn
            if (CustomerDetails == null || (CustomerDetails?.NinTypeId != (uint)NINType.SSN && CustomerDetails?.NinTypeId != (uint)NINType.SIN))
            {
                Customer.NoSsn = true;
            }
            else
            {
                Customer.NoSsn = false;
            }

            // IsSin is only ever set to true here; for other NIN types it keeps whatever value the
            // new model starts with.
            if(CustomerDetails?.NinTypeId == (uint)NINType.SIN)
            {
                Customer.IsSin = true;
            }

            // check if the date is date.min exclude to bind
            if (Customer.BirthDate == DateTime.MinValue)
            {
                // Clears the MinValue produced by parsing a missing birthdate, so the date input
                // shows empty instead of year 1.
                Customer.BirthDate = null;
            }

            // The EditContext is rebuilt around the new model instance, because validation must
            // track the object the form is actually editing.
            EditContext = new EditContext(Customer);
        }

        /// <summary>
        /// Method that handles the submit event for the customer info edit form.
        /// </summary>
        private async Task HandleSubmit()
        {
            // isDuplicate is cleared first, so a duplicate found on an earlier submit cannot block
            // this one; IsDuplicateSsn only ever sets it to true.
            saving = true;
            isDuplicate = false;

            // Form validation, the duplicate check and the custom field checks all run even when
            // an earlier one fails, so every problem surfaces in one submit.
            var validationResult = await EditContext.ValidateAsync();

            await IsDuplicateSsn();

            // Counts the custom fields whose Validate returns false; each field is validated. The
            // check passes only when that count is zero, which includes an empty list.
            bool isValidatedCustomFields = Customer.CustomFields.Where(item => !item.Validate()).Count() <= 0;

            if (validationResult && !isDuplicate && isValidatedCustomFields)
            {
                await HandleValidSubmit();
            }

            // Both flags are reset after every submit, whether it was saved, stopped or rejected.
            ssnChanged = false;
            saving = false;
        }

        /// <summary>
        /// Method that handles the validation event for the customer info edit form.
        /// </summary>
        private async Task HandleValidSubmit()
        {
            Console.WriteLine("Passed Validation");
            // Reloads the customer rules for the model's store; this requires StoreId to hold a
            // value.
            zenlariaRules = await RulesService.GetRuleValues(RulesService.CustomerRules(), this.Customer.StoreId.Value);

            bool isMilitaryStatusSelected = false;

            // The email check runs only when the user has not already accepted a warning, an
            // address is present, and it differs from initialEmailAddress. When the service
            // reports the address as not deliverable or unknown, the result is stored for the
            // confirmation UI and saving stops. OnEmailVerificationConfirmation then resubmits
            // with the check bypassed. A null service result lets the save continue.
            if (isEmailResultConfirmed == false && this.Customer.EmailAddress != null)
            {
                if (initialEmailAddress == null || !initialEmailAddress.Equals(this.Customer.EmailAddress))
                {
                    Console.WriteLine("Email Validation");

                    var resultDetail = await CommunicationProvider.ValidateEmail(this.Customer.StoreId.GetValueOrDefault(), this.Customer.Id, this.Customer.EmailAddress);

                    if (resultDetail != null)
                    {
                        if (resultDetail.IsDeliverable == null || resultDetail.IsDeliverable == false) // need confirmation
                        {
                            EmailValidationResult = resultDetail;
                            return;
                        }
                    }
                }
            }

            Console.WriteLine("Duplication Check");

            if (this.Customer == null)
            {
                return;
            }

            // An ActiveMilitary status combined with the military rule requires IsMilitary to be
            // true. Otherwise a non-closable error (CloseAfter 0) is shown and the save is
            // abandoned.
            if(this.Customer.StatusId.HasValue)
            {
                if (this.Customer.StatusId == (uint)CustomerStatus.ActiveMilitary)
                {
                    isMilitaryStatusSelected = true;
                }
            }

            // Earlier notifications are cleared before a new one may be shown, so stale errors do
            // not stay on screen.
            Notification.HideAll();

            if (isMilitaryStatusSelected && isMilitaryStatusRuleEnabled)
            {
                if (!this.Customer.IsMilitary.HasValue || this.Customer.IsMilitary.Value == false)
                {
                    NotificationModel first = new NotificationModel()
                    {
                        Text = Lang["customer_info_military_status_confirmation_req_message"],
                        ThemeColor = "error",
                        CloseAfter = 0,
                        Closable = false
                    };

                    Notification.Show(first);
                    return;
                }
            }
            
            Console.WriteLine("Data Tweaking");
            
            // Business customers keep their EIN in the SSN fields, so the saved record and the
            // duplicate check read one field.
            if (CustType == Lms.Api.Enumeration.CustomerType.Business)
            {
                this.Customer.Ssn = this.Customer.Ein;
                this.Customer.ConfirmSsn = this.Customer.ConfirmEin;
            }

            // NinTypeId is derived again from the NoSsn flag: ALT when no SSN is given, otherwise
            // SIN when the Canadian customization is on and SSN when it is off.
            if (this.Customer.NoSsn)
            {
                this.Customer.NinTypeId = (uint)NINType.ALT; // NIN type is no SSN
            }
            else
            {
                this.Customer.NinTypeId = !this.Customer.NoSsn && isCanadianCustomizationEnabled ? (uint)NINType.SIN : (uint)NINType.SSN;
            }

            this.Customer.CustomerType = Convert.ToUInt32(CustType);

            Console.WriteLine("Duplicate SSN checking");
            if (!isDuplicate)
            {
                Console.WriteLine("Edit Context Validate");
                // Validation runs again after the data changes above, because Ssn, ConfirmSsn and
                // NinTypeId may have just been replaced.
                if (EditContext.Validate() == true)
                {
                    //Submit the information
                    Console.WriteLine("Edit Customer");
                    // SaveCustomer returns the saved customer's id. It is paired with a display
                    // name formatted "Last, First Middle". For example, Doe, Jane and Q give "Doe,
                    // Jane Q"; with no last name the result is "Jane Q".
                    var returnUid = await CustomerService.SaveCustomer(this.Customer);

                    Dictionary<uint, string> customers = new()
                    {
                        {
                            returnUid, (this.Customer.LastName.IsNotNullOrWhiteSpace() ? this.Customer.LastName + ", " : string.Empty) +
                            this.Customer.FirstName + (this.Customer.MiddleName.IsNotNullOrWhiteSpace() ? " " + this.Customer.MiddleName : string.Empty)
                        }
                    };

                    await ReturnToParentComp.InvokeAsync(customers);

                     Console.WriteLine("Check Legal");
                    // The numeric StatusId is mapped onto the CustomerStatus enum through int, so
                    // the value can be compared with CustomerStatus.Legal.
                    CustomerStatus? status = this.Customer.StatusId.HasValue ? (CustomerStatus?)(int)this.Customer.StatusId.GetValueOrDefault() : null;
                    // legal status
                    if (!newCustomer)
                    {
                        // Applies only to existing customers with at least one loan, and only when
                        // the loaded status text was "Legal" or Legal was picked in this session.
                        // SetIsLegal fires when the saved status is Legal, SetIsntLegal fires
                        // otherwise, and then ShowLegalDialog is invoked with false.
                        if (this.Customer.Status == "Legal" || isLegalStatus)
                        {
                            if (Loans.Count() > 0)
                            {
                                if (status == CustomerStatus.Legal)
                                {
                                    Console.WriteLine("Set Legal true");

                                    await SetIsLegal.InvokeAsync(true);
                                }
                                else
                                {
                                    Console.WriteLine("Set isn't Legal true");

                                    await SetIsntLegal.InvokeAsync(true);
                                }

                                await ToggleLegalDialog();
                            }
                        }
                    }

                    Console.WriteLine("Reset email validation checking.");
                    // After a successful save the email state is reset, and the saved address
                    // becomes the new baseline. A later change is validated again; an unchanged
                    // address is not.
                    EmailValidationResult = null;

                    isEmailResultConfirmed = false;
                   
                    initialEmailAddress = this.Customer.EmailAddress;
                }
            }
        }

        private void ChangeCustType()
        {
            // Copies the selected type into the model, so validation rules that depend on the
            // customer type see the current choice.
            this.Customer.CustomerType = (uint)CustType;
        }

        /// <summary>
        /// Watcher of Military status.
        /// </summary>
        private void OnMilitaryStatusChanged()
        {
            // The popup follows IsMilitary only when a value is set, the user is in the military
            // group and the rule is enabled. The status field is locked only when StatusId is 16.
            // If those conditions hold but the status is not 16, the read-only flag keeps its
            // previous value.
            if (this.Customer.IsMilitary.HasValue && isUserInMilitaryGroup && isMilitaryStatusRuleEnabled)
            {
                militaryPopupVisible = this.Customer.IsMilitary.Value;

                if (this.Customer.StatusId.HasValue)
                {
                    if (this.Customer.StatusId.GetValueOrDefault() == 16) // Military status
                    {

                        militaryStatusReadOnly = this.Customer.IsMilitary.Value;
                    }
                }
            }
            else
            {
                militaryStatusReadOnly = false;
            }

            GetMilitaryStatusTitle();
        }

        /// <summary>
        /// Method that prevents the user from adding two customers with the same SSN#.
        /// </summary>
        private async Task IsDuplicateSsn()
        {
            // The duplicate lookup runs only when the SsnEditable rule exists and its value is
            // false. zenlariaRules is read as already loaded, because HandleSubmit calls this
            // method before HandleValidSubmit reloads the rules.
            ZenlariaRule vsEditable = zenlariaRules.FirstOrDefault(x => x.Rule == Rule.SsnEditable);

            Console.WriteLine($"CustInfoEditComp.IsDuplicateSsn={vsEditable}");

            if (vsEditable != null && vsEditable.Value != null)
            {
                Console.WriteLine($"CustInfoEditComp.IsDuplicateSsn={vsEditable.Value}");

                if ((bool)vsEditable.Value == false)
                {
                    Console.WriteLine("CustInfoEditComp.IsDuplicateSsn - Calling CheckDuplicateSsn Service.");

                    duplicates = new List<DuplicateSsn>();
                    // Check duplicates
                    var result = await CustomerService.CheckDuplicateSsn(this.Customer.CompanyId, this.Customer.StoreId.Value, this.Customer.Ssn, this.Customer.NoSsn);

                    duplicates = result;

                    // A single match is accepted only when it is this same customer. Any other
                    // single match, or two or more matches, marks a duplicate. An empty or null
                    // result leaves isDuplicate unchanged.
                    if (duplicates != null && duplicates.Count() > 0)
                    {
                        if (duplicates.Count == 1)
                        {
                            if (duplicates[0].Id != Customer.Id)
                            {
                                isDuplicate = true;
                            }
                        }
                        else
                        {
                            isDuplicate = true;
                        }

                        StateHasChanged();
                    }
                }
            }
        }

        private void LoadCustomerPage(uint? id)
        {
            // forceLoad performs a full page reload rather than client-side routing. A null id
            // yields "/customernew/".
            NavigationManager.NavigateTo($"/customernew/{id}", forceLoad: true);
        }

        /// <summary>
        /// Method that determines required fields.
        /// </summary>
        /// <param name="isRequired"></param>
        /// <returns>The string text for a field that's required.</returns>
        private string GetRequiredFieldClass(bool? isRequired)
        {
            // A null requirement counts as not required, so the field gets no CSS class.
            if (isRequired.GetValueOrDefault())
            {
                return "required-field";
            }
            else
            {
                return string.Empty;
            }
        }

        private async Task ConfirmStatusChange()
        {
            // Applies the status that StatusChanged held back for confirmation, then revalidates
            // so status-dependent rules rerun.
            this.Customer.StatusId = confirmationStatusId;

            confirmStatus = false;

            await telerikForm.EditContext.ValidateAsync();
        }

        private void CancelStatusChange()
        {
            // Closing the dialog leaves StatusId at its previous value, because StatusChanged did
            // not apply the pending status.
            confirmStatus = false;
        }

        /// <summary>
        /// Determines if the state ID has changed.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private async Task StatusChanged(uint? value)
        {
            // isLegalStatus is reset on every status change and set again only for Legal. Legal,
            // null and most statuses are applied immediately. Deceased needs confirmation only
            // from users in the group named cust_status_deceased: for them the value is held in
            // confirmationStatusId and the dialog opens. Other users get the status applied
            // directly. When User is null, the method returns without changing StatusId.
            string permission = null;
            var status = value.HasValue ? (CustomerStatus?)(int)value.GetValueOrDefault() : null;

            isLegalStatus = false;

            if (status != null)
            {
                switch (status)
                {
                    case CustomerStatus.Legal:
                        isLegalStatus = true;
                        this.Customer.StatusId = value; // Legal                
                        await telerikForm.EditContext.ValidateAsync();
                        return;
                    case CustomerStatus.Deceased:
                        confirmDialogTextToken = "customer_information_confirm_status_deceased";
                        permission = "cust_status_deceased";
                        break;
                    default:
                        this.Customer.StatusId = value;
                        await telerikForm.EditContext.ValidateAsync();
                        return;
                }
            }
            else
            {
                this.Customer.StatusId = value;
                await telerikForm.EditContext.ValidateAsync();
                return;
            }

            if (permission == null || User == null)
            {
                return;
            }

            if (User.Groups.Any(x => x.Name == permission))
            {
                // Show the confirmation dialog.
                confirmStatus = true;
                confirmationStatusId = value.Value;
            }
            else
            {
                this.Customer.StatusId = value;
                await telerikForm.EditContext.ValidateAsync();
            }
        }

        private async Task ToggleLegalDialog()
        {
            // Invokes ShowLegalDialog with false; the parent component decides what that means.
            await this.ShowLegalDialog.InvokeAsync(false);
        }

        private async Task OnEmailVerificationConfirmation()
        {
            // Marks the deliverability warning as accepted and resubmits, so HandleValidSubmit
            // skips the email service and continues to save.
            isEmailResultConfirmed = true;

            await HandleSubmit();
        }
        private void OnEmailVerificationCancel()
        {
            // Clears the warning and leaves the confirmation flag false, so the next submit checks
            // the email again.
            EmailValidationResult = null;
            isEmailResultConfirmed = false;
        }
    }
}
