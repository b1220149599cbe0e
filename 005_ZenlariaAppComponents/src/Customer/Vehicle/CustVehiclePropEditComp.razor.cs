/*
 * Edits one customer property record held in ActiveVehicleProp, which can be either a vehicle or a
 * personal property item chosen by its PropType. SetComponentRules loads the user, resolves the
 * store, and turns that store's customer and BlackBook rules into boolean flags and value-field
 * settings. IsValid, DeleteCoowner and DeactivateRequiredFieldsBasedOnEnabledRules all read those
 * flags, so what they do depends on SetComponentRules having finished first.
 * GetPropConstrainedByPropType builds a copy of the record that keeps only the fields belonging to
 * its type, and HandleFiles reads uploaded photos fully into memory and adds them to
 * VehiclePhotoFiles.
 */
using System.Net;
using Autofac;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Serilog;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Helper;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Shared.Api.Models.BlackBook;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;
using vNext.BlazorComponents.FluentValidation;

namespace Zenlaria.App.Components.Customer.Vehicle;

#nullable enable
public partial class CustVehiclePropEditComp : ComponentBase, IValidatorFactory
{
    /// <summary>
    /// Handles the result of the co-owner search popup. Only the first dictionary entry is used,
    /// and its key is the customer id passed to GetCownerDetails. An empty dictionary gives the
    /// default pair, so its key of 0 is passed on. A null result loads nothing.
    /// </summary>
    private async Task SelectedCustomerFromSearch(Dictionary<uint, string>? customerInfo)
    {
        if (customerInfo != null)
        {
            var coowner = customerInfo.FirstOrDefault();
            await GetCownerDetails(coowner.Key, true);
        }

        // The popup is closed on every path, including a null (cancelled) result.
        customerSearchPopupVisible = false;
    }

    private void CustomerSearch() => customerSearchPopupVisible = true;


    /// <summary>
    /// Hides the search popup before showing the new-customer popup, so the two are never open
    /// together.
    /// </summary>
    private void CreateNewCustomer()
    {
        customerSearchPopupVisible = false;
        newCustomerPopupVisible = true;
    }

    /// <summary>
    /// Resets every piece of co-owner selection state, and the link text returns to the localized
    /// "select" prompt.
    /// </summary>
    private void DeleteCoowner()
    {
        coownerLink = Lang["select"];
        coownerSelected = false;
        selectedCoownerId = 0;
        customerInfoIink = string.Empty;
        selectedCoownerName = string.Empty;

        // With itemized owner names on, the co-owner is kept as name fields, which
        // ClearCoownerName empties. Otherwise only the CoOwnerId link is cleared.
        if (this.enableItemizedPropertyOwnerName)
        {
            ClearCoownerName();
        }
        else
        {
            ActiveVehicleProp.CoOwnerId = null;
        }
    }

    /// <summary>
    /// Returns true only when Notification exists, no exception is thrown and neither check fails.
    /// The duplicate VIN check is skipped when duplicates are allowed, and the writing-on-title
    /// check is skipped when that rule allows it. All failure messages are gathered and shown
    /// together in one notification. A missing Notification or any exception gives false.
    /// </summary>
    private async Task<bool> IsValid()
    {
        string commaDelimitedErrorMessage = string.Empty;
        List<string> errorMessageList = new List<string>();
        bool isActive = false;
        var isValid = true;

        if (Notification != null)
        {
            // Clears notifications from an earlier attempt, so only the messages from this run are
            // shown.
            Notification.HideAll();
            try
            {
                //Check for duplicate VIN only when VIN is not null
                if (this.ActiveVehicleProp.VehicleVin != null && !this.allowDuplicateVinNumbers)
                {
                    // Sends the record's own Id along with the VIN. Each vehicle returned is
                    // checked on its own and can add its own message.
                    var customerVehicles = await CustomerService.CheckDuplicateVin(this.ActiveVehicleProp.VehicleVin, this.ActiveVehicleProp.Id);
                    if (customerVehicles != null && customerVehicles.Count > 0)
                    {
                        foreach (var duplicateVin in customerVehicles)
                        {
                            //VIN being used in lone with active status
                            isActive = false;
                            if (excludeVehiclesWithoutActiveLoans)
                            {
                                // A duplicate is ignored (isActive true) only when it has no loan
                                // entries, or when every loan status is in the closed set below.
                                // The first status outside that set sets isActive false and breaks
                                // out of the loop. Example: [PaidOff, Voided] is ignored, while
                                // [PaidOff, Current] is reported when the loop reaches Current.
                                var loanStatus = await CustomerService.GetVehicleDetailsById(duplicateVin.Id);
                                if (loanStatus != null && loanStatus.Count > 0)
                                {
                                    isActive = true;
                                    foreach (var status in loanStatus)
                                    {
                                        // If the status text does not parse, parsedStatus holds
                                        // the enum's default value and is tested like any other
                                        // status.
                                        Enum.TryParse(status.LoanStatus, out Zenlaria.Lms.Api.Enumeration.Loan.LoanStatus parsedStatus);
                                        //Voided, Repoed, LoanDefault, Paid, Deleted

                                        // Voided
                                        // Repoed
                                        // Loan Default
                                        // Paid
                                        // Deleted
                                        // Foreclosure
                                        // MVR
                                        if (parsedStatus is Zenlaria.Lms.Api.Enumeration.Loan.LoanStatus.Voided or
                                            Zenlaria.Lms.Api.Enumeration.Loan.LoanStatus.PaidOff or
                                            Zenlaria.Lms.Api.Enumeration.Loan.LoanStatus.Default or
                                            Zenlaria.Lms.Api.Enumeration.Loan.LoanStatus.Repossessed or
                                            Zenlaria.Lms.Api.Enumeration.Loan.LoanStatus.Deleted or
                                            Zenlaria.Lms.Api.Enumeration.Loan.LoanStatus.Foreclosure or
                                            Zenlaria.Lms.Api.Enumeration.Loan.LoanStatus.Mvr)
                                        {
                                            isActive = true;
                                            continue;
                                        }

                                        isActive = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    isActive = true;
                                }
                            }

                            if (!isActive)
                            {
                                string customerLink = string.Empty;
                                string customerName = string.Empty;
                                string htmlCustomerLink = string.Empty;

                                // The owner name is HTML-encoded because the message is assembled
                                // with HTML markup. Characters in the name then show as text and
                                // are not read as tags.
                                customerName = WebUtility.HtmlEncode(duplicateVin.OwnerName ?? string.Empty);

                                if (this.dontLinkCustomerName)
                                {
                                    customerLink = Lang["customer_vehicle_duplicate_vin_number", customerName];
                                }
                                else
                                {
                                    // Links to the owning customer's page by CustomerId, with the
                                    // encoded name and an open-in-window icon inside the anchor.
                                    htmlCustomerLink = $"<a class='customer-link' href='customernew/{duplicateVin.CustomerId}' target='blank'>{customerName} <span class='k-icon k-i-hyperlink-open-sm'></span></a>";
                                    customerLink = Lang["customer_vehicle_duplicate_vin_number", htmlCustomerLink];
                                }

                                errorMessageList.Add(customerLink);

                                // Any one reported duplicate fails the whole validation, but the
                                // loop keeps going so every duplicate gets its own message.
                                isValid = false;
                            }

                        }
                    }
                }

                // This check does not depend on the VIN check, so both messages can appear
                // together.
                if (this.ActiveVehicleProp != null && !allowTitleWithWritingOnBack && ActiveVehicleProp.HasWriting)
                {
                    isValid = false;
                    commaDelimitedErrorMessage = Lang["customer_vehicle_title_not_clear"];
                    errorMessageList.Add(commaDelimitedErrorMessage);
                }

                //Check if errorMessageList is not null and has one or more error messages
                if (errorMessageList != null && errorMessageList.Count > 0)
                {
                    string combinedErrorMessage = string.Empty;
                    // Each message is prefixed with a space and followed by a line break. Example:
                    // messages A and B give " A<br> B<br>".
                    errorMessageList.ForEach(errorMessage =>
                    {
                        combinedErrorMessage += " " + errorMessage + "<br>";
                    });

                    // CloseAfter 0 keeps the Telerik notification open, and Closable false hides
                    // its close button. The errors therefore stay until HideAll runs on the next
                    // validation.
                    var notification = new NotificationModel
                    {
                        Text = combinedErrorMessage,
                        ThemeColor = "error",
                        CloseAfter = 0,
                        Closable = false,
                    };

                    Notification.Show(notification);
                }

                // Can return true without showing anything, since a notification is shown only
                // when there are messages.
                return isValid;
            }
            catch (Exception ex)
            {
                // The exception is only written to the console. Control then falls through to
                // return false.
                System.Console.WriteLine("Error occured when trying to validate the Customer Vehicle Information " + ex.ToString());
            }
        }
        // Reached when Notification is null or after an exception.
        return false;
    }

    /// <summary>
    /// Returns a new CustomerVehicle holding only the fields that apply to the current PropType, so
    /// values entered under the other type are left out. Personal items keep no VIN, title, tag,
    /// insurance (apart from the deductible) or co-owner data. A null PropType returns the live
    /// record itself, not a copy. Any value other than Personal or Vehicle throws.
    /// </summary>
    private CustomerVehicle GetPropConstrainedByPropType()
    {
        if (ActiveVehicleProp.PropType == null)
        {
            return ActiveVehicleProp;
        }
        var constrainedProp = ((PropertyType)ActiveVehicleProp.PropType.Value) switch
        {
            PropertyType.Personal => new CustomerVehicle
            {
                PropType = (uint)PropertyType.Personal,
                VehicleMake = ActiveVehicleProp.VehicleMake,
                VehicleModel = ActiveVehicleProp.VehicleModel,
                SerialNumber = ActiveVehicleProp.SerialNumber,
                SkuNumber = ActiveVehicleProp.SkuNumber,
                VehicleColor = ActiveVehicleProp.VehicleColor,
                VehicleCondition = ActiveVehicleProp.VehicleCondition,
                EstimatedValue = ActiveVehicleProp.EstimatedValue,
                InsuranceDeductibleAmount = ActiveVehicleProp.InsuranceDeductibleAmount,
                MaxLoanAmount = ActiveVehicleProp.MaxLoanAmount,

                EyeColor = ActiveVehicleProp.EyeColor,
                Race = ActiveVehicleProp.Race,
                Height = ActiveVehicleProp.Height,
                Weight = ActiveVehicleProp.Weight,
                Sex = ActiveVehicleProp.Sex,

                Description = ActiveVehicleProp.Description,
                PropertyAddressLink = ActiveVehicleProp.PropertyAddressLink,
                AdditionalPropertyInfo = ActiveVehicleProp.AdditionalPropertyInfo,
                LienStatusId = ActiveVehicleProp.LienStatusId,
                Active = ActiveVehicleProp.Active,
                InactiveReason = ActiveVehicleProp.InactiveReason,
                PurchaseMoneyId = ActiveVehicleProp.PurchaseMoneyId,
            },
            PropertyType.Vehicle => new CustomerVehicle
            {
                PropType = (uint)PropertyType.Vehicle,
                OwnerName = ActiveVehicleProp.OwnerName,
                VehicleType = ActiveVehicleProp.VehicleType,
                VehicleVin = ActiveVehicleProp.VehicleVin,
                VehicleYear = ActiveVehicleProp.VehicleYear,
                VehicleMake = ActiveVehicleProp.VehicleMake,
                VehicleModel = ActiveVehicleProp.VehicleModel,
                BbSeries = ActiveVehicleProp.BbSeries,
                BbStyle = ActiveVehicleProp.BbStyle,
                VehicleBodyStyleId = ActiveVehicleProp.VehicleBodyStyleId,
                VehicleEngineSize = ActiveVehicleProp.VehicleEngineSize,
                VehicleEngineCylinders = ActiveVehicleProp.VehicleEngineCylinders,
                VehicleDoors = ActiveVehicleProp.VehicleDoors,
                VehiclePurchasedCondition = ActiveVehicleProp.VehiclePurchasedCondition,
                PurchaseDate = ActiveVehicleProp.PurchaseDate,
                VehicleFuelType = ActiveVehicleProp.VehicleFuelType,
                VehicleColor = ActiveVehicleProp.VehicleColor,
                VehicleSecondaryColor = ActiveVehicleProp.VehicleSecondaryColor,
                VehicleWeight = ActiveVehicleProp.VehicleWeight,
                Mileage = ActiveVehicleProp.Mileage,
                IsMileageExempt = ActiveVehicleProp.IsMileageExempt,
                VehicleCondition = ActiveVehicleProp.VehicleCondition,
                EstimatedValue = ActiveVehicleProp.EstimatedValue,
                AmountOwed = ActiveVehicleProp.AmountOwed,

                EyeColor = ActiveVehicleProp.EyeColor,
                Race = ActiveVehicleProp.Race,
                Height = ActiveVehicleProp.Height,
                Weight = ActiveVehicleProp.Weight,
                Sex = ActiveVehicleProp.Sex,

                Description = ActiveVehicleProp.Description,
                LienStatusId = ActiveVehicleProp.LienStatusId,
                Active = ActiveVehicleProp.Active,
                InactiveReason = ActiveVehicleProp.InactiveReason,
                PurchaseMoneyId = ActiveVehicleProp.PurchaseMoneyId,
                IsHidden = ActiveVehicleProp.IsHidden,
                HaveKey = ActiveVehicleProp.HaveKey,
                HasWriting = ActiveVehicleProp.HasWriting,
                LienPlaced = ActiveVehicleProp.LienPlaced,
                AdditionalPropertyInfo = ActiveVehicleProp.AdditionalPropertyInfo,
                VehicleTitleNum = ActiveVehicleProp.VehicleTitleNum,
                VehicleTitleStateId = ActiveVehicleProp.VehicleTitleStateId,
                VehicleTagNum = ActiveVehicleProp.VehicleTagNum,
                VehicleTagStateId = ActiveVehicleProp.VehicleTagStateId,
                VehicleTagCounty = ActiveVehicleProp.VehicleTagCounty,
                VehicleTagExpireDate = ActiveVehicleProp.VehicleTagExpireDate,
                CvrControlNumber = ActiveVehicleProp.CvrControlNumber,
                CvrRequestNumber = ActiveVehicleProp.CvrRequestNumber,
                CvrStateAppNumber = ActiveVehicleProp.CvrStateAppNumber,
                CvrLastUpdate = ActiveVehicleProp.CvrLastUpdate,
                MaxLoanAmount = ActiveVehicleProp.MaxLoanAmount,
                HasLien = ActiveVehicleProp.HasLien,
                PropertyAddressLink = ActiveVehicleProp.PropertyAddressLink,
                InsuranceType = ActiveVehicleProp.InsuranceType,
                InsuranceCompany = ActiveVehicleProp.InsuranceCompany,
                InsurancePolicyNum = ActiveVehicleProp.InsurancePolicyNum,
                InsurancePolicyStatus = ActiveVehicleProp.InsurancePolicyStatus,
                InsEffective = ActiveVehicleProp.InsEffective,
                InsuranceExpiration = ActiveVehicleProp.InsuranceExpiration,
                InsuranceCoverageAmount = ActiveVehicleProp.InsuranceCoverageAmount,
                InsuranceDeductibleAmount = ActiveVehicleProp.InsuranceDeductibleAmount,
                InsPhoneNumber = ActiveVehicleProp.InsPhoneNumber,
                FeePercentage = ActiveVehicleProp.FeePercentage,
                FeeType = ActiveVehicleProp.FeeType,
                CoOwnerId = ActiveVehicleProp.CoOwnerId,
                CoOwnerFirstName = ActiveVehicleProp.CoOwnerFirstName,
                CoOwnerLastName = ActiveVehicleProp.CoOwnerLastName,
                CoOwnerMiddleName = ActiveVehicleProp.CoOwnerMiddleName,
                CoOwnerSuffix = ActiveVehicleProp.CoOwnerSuffix
            },
            _ => throw new Exception("Invalid prop type."),
        };

        // Identity, ownership, lienholder and custom-field values are copied whatever the type, so
        // the trimmed copy still matches the same record, store and customer.
        constrainedProp.Id = ActiveVehicleProp.Id;
        constrainedProp.CompanyId = ActiveVehicleProp.CompanyId;
        constrainedProp.StoreId = ActiveVehicleProp.StoreId;
        constrainedProp.CustomerId = ActiveVehicleProp.CustomerId;
        constrainedProp.CreatedUserId = ActiveVehicleProp.CreatedUserId;
        constrainedProp.CustomerVehicleLienholder = ActiveVehicleProp.CustomerVehicleLienholder;
        constrainedProp.CustomFields = ActiveVehicleProp.CustomFields;
        return constrainedProp;
    }

    /// <summary>
    /// GroupClass holds the type number as text, as built in SetCustomerVehicleTypes, and
    /// Convert.ToUInt16 parses it back. Text that is not a number throws a FormatException.
    /// </summary>
    private void OnPropTypeButtonClick(GroupButton button)
    {
        if (ActiveVehicleProp != null)
        {
            ActiveVehicleProp.PropType = Convert.ToUInt16(button.GroupClass);
        }
    }

    /// <summary>
    /// Files flagged with an invalid extension are skipped without any message. Every other file is
    /// read completely into memory and queued in VehiclePhotoFiles.
    /// </summary>
    private async Task HandleFiles(FileSelectEventArgs args)
    {
        foreach (var file in args.Files)
        {
            if (!file.InvalidExtension)
            {
                // The buffer is sized from Stream.Length, so the whole file is held as one byte
                // array.
                var buffer = new byte[file.Stream.Length];
                int offset = 0, read;
                // ReadAsync may return fewer bytes than asked for, so reading repeats until the
                // buffer is full or a read returns 0 at end of stream.
                while (offset < buffer.Length && (read = await file.Stream.ReadAsync(buffer, offset, buffer.Length - offset)) > 0)
                {
                    offset += read;
                }
                var postedFile = new PostVehiclePhoto
                {
                    Id = file.Id,
                    Extension = file.Extension,
                    Name = file.Name,
                    Stream = buffer
                };

                VehiclePhotoFiles.Add(postedFile);
            }
        }
    }

    /// <summary>
    /// Chooses the required-field CSS class for a field. A Personal record uses the personal flag,
    /// and any other non-null type uses the vehicle flag. Only an explicit true counts, so null or
    /// false give an empty string. Example: a Vehicle record with (true, false) gives
    /// "required-field". A null PropType always gives an empty string.
    /// </summary>
    private string GetRequiredFieldClass(bool? isVehicleRequired, bool? isPersonalPropertyRequired)
    {
        if (ActiveVehicleProp?.PropType == null)
        {
            return string.Empty;
        }
        string requiredFieldClass = "required-field";
        if (ActiveVehicleProp.PropType.GetValueOrDefault() == (uint)PropertyType.Personal)
        {
            if (isPersonalPropertyRequired == true)
            {
                return requiredFieldClass;
            }
        }
        else if (isVehicleRequired == true)
        {
            return requiredFieldClass;
        }
        return string.Empty;
    }

    /// <summary>
    /// The user's StoreId is used unless it is 0; in that case the current customer's store is used
    /// instead. BlackBook rules load first, then the customer rules. Each flag comes from the first
    /// matching rule, and a missing rule gives false. An exception is only written to the console,
    /// and any flags after the failing step keep their earlier values.
    /// </summary>
    private async Task SetComponentRules()
    {
        try
        {
            user = await UserService.GetUser();
            var storeId = user.StoreId;
            if (storeId == 0)
            {
                var customer = await CustomerService.GetCustomer();
                storeId = customer.StoreId;
            }

            await SetBlackBookRules(storeId);

            var customerRulesModel = await RulesService.GetRuleValues(RulesService.CustomerRules(), storeId);


            ZenlariaRule? allowTitleLoanSecurePersonalRule = customerRulesModel.Where(x => x.Rule == Rule.TitleLoanRuleAllowTitleLoanSecurePersonalPropery).FirstOrDefault();
            allowTitleLoanSecurePersonal = ((bool?)allowTitleLoanSecurePersonalRule?.Value) ?? false;
            // For a new record, when personal property may not secure a loan, the type is forced
            // to Vehicle. The type buttons are then rebuilt so Vehicle shows as selected. Records
            // being edited keep their stored type.
            if (!allowTitleLoanSecurePersonal && !isEditing)
            {
                this.ActiveVehicleProp.PropType = (uint)PropertyType.Vehicle;
                this.SetCustomerVehicleTypes();
            }

            ZenlariaRule? allowTitleWithWritingOnBackRule = customerRulesModel.Where(x => x.Rule == Rule.TitleLoanRuleAllowTitleWithWritingOnBack).FirstOrDefault();
            allowTitleWithWritingOnBack = ((bool?)allowTitleWithWritingOnBackRule?.Value) ?? false;

            ZenlariaRule? customerEnableItemizedPropertyOwnerName = customerRulesModel.Where(x => x.Rule == Rule.SytemRuleEnableItemizedPropertyOwnerName).FirstOrDefault();
            enableItemizedPropertyOwnerName = ((bool?)customerEnableItemizedPropertyOwnerName?.Value) ?? false;

            ZenlariaRule? loanCriteriaForDuplicateVin = customerRulesModel.Where(x => x.Rule == Rule.VinNumberDetectionLoanCriteria).FirstOrDefault();
            excludeVehiclesWithoutActiveLoans = ((bool?)loanCriteriaForDuplicateVin?.Value) ?? false;

            ZenlariaRule? dontLinkCustomerNameRule = customerRulesModel.Where(x => x.Rule == Rule.ManualVinDontLinkCustomerName).FirstOrDefault();
            dontLinkCustomerName = ((bool?)dontLinkCustomerNameRule?.Value) ?? false;

            ZenlariaRule? allowDuplicateVinNumbersRule = customerRulesModel.Where(x => x.Rule == Rule.TitleLoanRuleAllowDuplicateVinNumber).FirstOrDefault();
            allowDuplicateVinNumbers = ((bool?)allowDuplicateVinNumbersRule?.Value) ?? false;

            ZenlariaRule? customerDemographicsRule = customerRulesModel.Where(x => x.Rule == Rule.TitleLoanRuleEnableCustomerDemographics).FirstOrDefault();
            enableCustomerDemographics = ((bool?)customerDemographicsRule?.Value) ?? false;

            ZenlariaRule? defaultFeePercentage = customerRulesModel.Where(x => x.Rule == Rule.DefaultFeePercentage).FirstOrDefault();
            enableDefaultFeePercentage = ((bool?)defaultFeePercentage?.Value) ?? false;

            ZenlariaRule? maxFeePercentageRule = customerRulesModel.Where(x => x.Rule == Rule.TitleLoanRuleMaxFeePercentage).FirstOrDefault();
            // Stored on the record itself. A missing rule leaves it null.
            this.ActiveVehicleProp.MaxFeePercentage = maxFeePercentageRule?.Decimal();

        }
        catch (Exception rulesEx)
        {
            System.Console.WriteLine("CustVehiclePropEditComp.razor.cs: SetComponentRules" + rulesEx.ToString());
        }
    }

    /// <summary>
    /// Admin status needs a group whose name is exactly "title_blackbook". Both value-field
    /// settings fall back to "whole_rough" when the rule is missing, blank, or holds the text
    /// "False". Example: a value of "False" becomes "whole_rough", while "retail_clean" is kept as
    /// given.
    /// </summary>
    private async Task SetBlackBookRules(uint storeId)
    {
        var groups = await UserService.GetUserGroups(false);
        isBlackBookAdmin = groups.Any(group => group.Name == "title_blackbook");

        var blackBookRulesModel = await RulesService.GetRuleValues(RulesService.BlackBookRules(), storeId);
        ZenlariaRule? useBlackBook = blackBookRulesModel.Where(x => x.Rule == Rule.SystemRuleEnableeCashSvcBlackbook).FirstOrDefault();
        enableBlackBook = ((bool?)useBlackBook?.Value) ?? false;

        ZenlariaRule? useCommercialBlackBook = blackBookRulesModel.Where(x => x.Rule == Rule.SystemRuleEnableeCashSvcBlackbookCommercial).FirstOrDefault();
        enableBlackBookCommercial = ((bool?)useCommercialBlackBook?.Value) ?? false;

        ZenlariaRule? useBlackBookVin = blackBookRulesModel.Where(x => x.Rule == Rule.BlackBookAllowVinOnlyTitleEdit).FirstOrDefault();
        blackBookByVin = ((bool?)useBlackBookVin?.Value) ?? false;

        ZenlariaRule? allowBlackBookValueType = blackBookRulesModel.Where(x => x.Rule == Rule.SystemRuleBlackbookValueField).FirstOrDefault();
        blackBookValueField = (string?)allowBlackBookValueType?.Value ?? "whole_rough";
        blackBookValueField = (string.IsNullOrWhiteSpace(blackBookValueField) || blackBookValueField == "False") ? "whole_rough" : blackBookValueField;

        ZenlariaRule? allowCommBlackBookValueType = blackBookRulesModel.Where(x => x.Rule == Rule.SystemRuleBlackbookCommercialValueField).FirstOrDefault();
        blackBookCommercialValueField = (string?)allowCommBlackBookValueType?.Value ?? "whole_rough";
        blackBookCommercialValueField = (string.IsNullOrWhiteSpace(blackBookCommercialValueField) || blackBookCommercialValueField == "False") ? "whole_rough" : blackBookCommercialValueField;

        ZenlariaRule? allowManualEntry = blackBookRulesModel.Where(x => x.Rule == Rule.TitleLoanRuleEnableManualVINEntryIfVINNotFoundInBlackbook).FirstOrDefault();
        blackBookAllowManualEntry = ((bool?)allowManualEntry?.Value) ?? false;
    }

    /// <summary>
    /// Builds the two type buttons, each with its numeric PropType value as text in GroupClass, and
    /// marks the one matching the current type. A null PropType turns into an empty string, so
    /// neither button is selected.
    /// </summary>
    private void SetCustomerVehicleTypes()
    {
        custVehiclePropertyTypes = new List<GroupButton> {
            new GroupButton(string.Empty, Lang["Vehicle"], ((uint)PropertyType.Vehicle).ToString() ),
            new GroupButton(string.Empty, Lang["Personal"], ((uint)PropertyType.Personal).ToString() )
        };
        var selectedType = custVehiclePropertyTypes.FirstOrDefault(x => x.GroupClass == ActiveVehicleProp.PropType.ToString());
        if (selectedType != null)
        {
            selectedType.Selected = true;
        }
    }

    private VehicleType GetVehicleType()
    {
        // These are the one-letter vehicle type codes of the type list. Any other code, or a null
        // record, gives 0, which is not one of the named values.
        return (ActiveVehicleProp?.VehicleType) switch
        {
            "p" => VehicleType.Passenger,
            "m" => VehicleType.Motorcycle,
            "t" => VehicleType.Trailer,
            "r" => VehicleType.RV,
            "c" => VehicleType.Commercial,
            "b" => VehicleType.Boat,
            _ => 0
        };
    }

    /// <summary>
    /// When demographics are off, all five demographic required flags are forced to false on both
    /// the vehicle and the personal required-field sets. When demographics are on, the flags are
    /// left as loaded. This runs synchronously and only reads enableCustomerDemographics, so it
    /// must follow SetComponentRules. It never sets a flag back to true.
    /// </summary>
    private Task DeactivateRequiredFieldsBasedOnEnabledRules()
    {
        if (vehReqFields != null)
        {
            vehReqFields.IsEyeColorRequired = enableCustomerDemographics ? vehReqFields.IsEyeColorRequired : false;
            vehReqFields.IsRaceRequired = enableCustomerDemographics ? vehReqFields.IsRaceRequired : false;
            vehReqFields.IsHeightRequired = enableCustomerDemographics ? vehReqFields.IsHeightRequired : false;
            vehReqFields.IsWeightRequired = enableCustomerDemographics ? vehReqFields.IsWeightRequired : false;
            vehReqFields.IsSexRequired = enableCustomerDemographics ? vehReqFields.IsSexRequired : false;
        }
        if (pPropReqFields != null)
        {
            pPropReqFields.IsEyeColorRequired = enableCustomerDemographics ? pPropReqFields.IsEyeColorRequired : false;
            pPropReqFields.IsRaceRequired = enableCustomerDemographics ? pPropReqFields.IsRaceRequired : false;
            pPropReqFields.IsHeightRequired = enableCustomerDemographics ? pPropReqFields.IsHeightRequired : false;
            pPropReqFields.IsWeightRequired = enableCustomerDemographics ? pPropReqFields.IsWeightRequired : false;
            pPropReqFields.IsSexRequired = enableCustomerDemographics ? pPropReqFields.IsSexRequired : false;
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// BlackBook can be used only when editing is allowed and either BlackBookAllowEdit is set or
    /// the user is in the BlackBook admin group.
    /// </summary>
    private bool BlackBookUseable()
    {
        if (allowedToEdit)
        {
            if (BlackBookAllowEdit || isBlackBookAdmin)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns a class suffix with a leading space so it can be appended to an existing class
    /// string. " k-disabled" applies the Telerik disabled styling when editing is not allowed.
    /// </summary>
    private string DetermineKDisabled()
    {
        if (allowedToEdit)
        {
            return " ";
        }
        return " k-disabled";
    }

    /// <summary>
    /// Adjusts the BlackBook estimate by mileage. If GetUpdatedBBValueByMileage throws, the error
    /// is logged through Serilog and the unadjusted value is returned; for example, 10000 comes
    /// back as 10000.
    /// </summary>
    private decimal GetEstimatedValue(decimal estimatedValue, List<VehicleMileage> vehicleMileages)
    {
        decimal updatedEstimatedValue = estimatedValue;

        try
        {
            updatedEstimatedValue = GetUpdatedBBValueByMileage(vehicleMileages, estimatedValue);
        }
        catch (Exception ex)
        {
            Log.Logger.Error(ex, "Something went wrong with finding updated estimated value");
        }

        return updatedEstimatedValue;
    }
}
