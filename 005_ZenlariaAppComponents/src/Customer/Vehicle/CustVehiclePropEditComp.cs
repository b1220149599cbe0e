/*
 * Edits one customer vehicle or personal-property record held in ActiveVehicleProp. On startup it
 * loads co-owner details for an existing record and calls SetComponentRules. It then fetches the
 * user and company, starts two required-field loads in parallel, derives edit permission from
 * group names and fills the dropdowns and address defaults. The required-field sets are copied
 * once both loads finish. The component is its own FluentValidation validator factory, choosing a
 * validator per bound model or per property type. On a valid submit it stamps a CVR update time
 * when the CVR numbers changed, saves, uploads queued photos against the returned id and invokes
 * OnClose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FluentValidation;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Telerik.Blazor.Components;
using vNext.BlazorComponents.FluentValidation;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Validation;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models.BlackBook;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using Zenlaria.Shared.Api.Models.System.RequiredFields;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Customer.Vehicle;

public partial class CustVehiclePropEditComp : ComponentBase, vNext.BlazorComponents.FluentValidation.IValidatorFactory {
    [Inject] IStringLocalizer<Lang> Lang { get; set; } = default!;
    [Inject] ICustomerService CustomerService { get; set; } = default!;
    [Inject] ISystemService SystemService { get; set; } = default!;
    [Inject] IDocumentProvider DocumentProvider { get; set; } = default!;
    [Inject] IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] ISystemRequiredFieldsService SystemRequiredFieldsService { get; set; } = default!;
    [Inject] IRulesService RulesService { get; set; } = default!;
    [Inject] IUserService UserService { get; set; } = default!;
    [Inject] IBlackBookProvider BlackBookProvider { get; set; } = default!;

    public TelerikNotification? Notification { get; set; }

    bool allowTitleLoanSecurePersonal = false;
    bool allowTitleWithWritingOnBack = false;
    /// <summary>
    /// When true, GetCownerDetails also copies the chosen co-owner's first, last, middle name and
    /// suffix into the record, but only when called with overwriteCoowner set.
    /// </summary>
    bool enableItemizedPropertyOwnerName = false;
    bool enableCustomerDemographics = false;
    bool enableDefaultFeePercentage = false;
    bool isEditing = false;

    BlackBookAggregateResult? blackBookDistinctValues;
    bool wasBlackbookRun = false;
    bool enableBlackBook = false;
    bool enableBlackBookCommercial = false;
    bool blackBookByVin = false;
    bool isBlackBookAdmin = false;
    bool blackBookAllowManualEntry = false;
    bool allowDuplicateVinNumbers = false;
    bool dontLinkCustomerName = false;
    bool excludeVehiclesWithoutActiveLoans = false;
    /// <summary>
    /// Editing is locked only when BlackBook is on, lookup is by VIN, the vehicle is a passenger or
    /// commercial one, and manual entry is not allowed for a value that did not come from BlackBook ("BB").
    /// </summary>
    bool BlackBookAllowEdit {
        get {
            // Worked case: with BlackBook on and lookup by VIN, manual entry allowed and source
            // "BB" gives !(true && false) = true, so a passenger vehicle is locked; the same
            // settings with any other source give !(true && true) = false, so it stays editable.
            if(
                enableBlackBook && 
                blackBookByVin && 
                !(blackBookAllowManualEntry && ActiveVehicleProp.EstimatedValueSource != "BB") &&
                BlackBookSupportsVehicleType
            ) {
                return false;
            }

            return true;
        }
    }

    List<DdlString> custVehicleConditionType = new();
    List<StateModel> states = new();
    List<StateModel> paStates = new();
    List<Country> countries = new();
    /// <summary>
    /// Set once in OnInitializedAsync from the user's group names and the record's hidden flag; it
    /// stays false if initialization throws before that point.
    /// </summary>
    bool allowedToEdit = false;
    bool display = false;
    List<DdlUInt> custVehicleFeeType = new();
    List<GroupButton> custVehiclePropertyTypes = new();
    List<DdlString> custVehicleTypes = new();
    List<DdlInt> custVehicleYears = new();
    List<DdlUShort> custVehicleInsTypes = new();
    List<DdlBool> custVehicleProptyStatuses = new();
    List<DdlUInt> custVehiclePurchaseMoneyStatuses = new();
    List<DdlBool> custVehicleDisplayStatuses = new();
    List<DdlInt> custVehicleAdditionalOptions = new();
    OptionItem[] custVehicleBodyStyles = new OptionItem[0];
    OptionItem[] custVehicleInsPolicyStatuses = new OptionItem[0];
    OptionItem[] custVehicleLienStatues = new OptionItem[0];
    OptionItem[] additionalPropertyInformation = new OptionItem[0];

    /// <summary>
    /// Filled only after both SetRequiredFields calls have completed, so reading these before
    /// initialization finishes sees no value.
    /// </summary>
    VehicleRequiredFields vehReqFields = default!;
    PersonalPropertyRequiredFields pPropReqFields = default!;

    OptionItem[] eyeColors = new OptionItem[0];
    OptionItem[] races = new OptionItem[0];
    List<DdlString> sexes = new();

    /// <summary>
    /// A new two-item list is built on every read, and only Passenger and Commercial count as
    /// supported; every other type returned by GetVehicleType yields false.
    /// </summary>
    bool BlackBookSupportsVehicleType {
        get {
            return new List<VehicleType> {
                VehicleType.Passenger,
                VehicleType.Commercial
            }.Contains(GetVehicleType());
        }
    }

    User user = default!;

    TelerikForm telerikForm = default!;

    // Customer Modal
    bool customerSearchPopupVisible = false;
    bool newCustomerPopupVisible = false;

    /// <summary>
    /// Zero means no co-owner, which is why coownerSelected is derived from this id being non-zero.
    /// </summary>
    uint selectedCoownerId = default!;
    bool coownerSelected = false;
    string coownerFirstName = string.Empty;
    string coownerLastName = string.Empty;
    string coownerMiddleName = string.Empty;
    string coownerSuffix = string.Empty;
    List<SystemSuffix> Suffixes { get; set; } = default!;
    // Customer Modal

    EditContext editContext = default!;

    [Parameter] public EventCallback OnClose { get; set; }

    [Parameter] public EventCallback OnDelete { get; set; }

    [Parameter] public uint? StoreId { get; set; }

    /// <summary>
    /// Matches on the model's full type name as a string, so renaming or moving any of these model
    /// classes silently drops it to the item's own validator (personal property or vehicle).
    /// </summary>
    public FluentValidation.IValidator CreateValidator(ValidatorFactoryContext ctx) {
        // Object.ToString yields the full type name only for model types that do not override it,
        // so an override would make these cases miss.
        if(ctx.FieldIdentifier.Model != null) {
            switch(ctx.FieldIdentifier.Model.ToString()) {
                case "Zenlaria.Shared.Api.Models.Customer.Address":
                    return new CustomerVehicleAddressDetailValidator(Lang, SystemRequiredFieldsService);
                case "Zenlaria.Shared.Api.Models.Customer.CustomerPropertyAdditionalInfo":
                    return new CustomerPropertyAdditionalInfoValidator(Lang, SystemRequiredFieldsService);
                case "Zenlaria.Shared.Api.Models.Customer.CustomerVehicleLienholder":
                    return new CustomerVehicleLienholderValidator(Lang, SystemRequiredFieldsService);
                case "Zenlaria.Shared.Api.Models.System.CustomFields.CustomFieldValueDataModel":
                    return new CustomerVehicleCustomFieldValidator(Lang, SystemRequiredFieldsService);
            }
        }
        // The null-conditional makes a null record or a null PropType compare unequal, so both
        // cases fall through to the vehicle validator.
        if(ActiveVehicleProp?.PropType == (byte)PropertyType.Personal) {
            return new CustomerPropertyDetailValidator(Lang, SystemRequiredFieldsService);
        }

        return new CustomerVehicleDetailValidator(Lang, SystemRequiredFieldsService);
    }

    protected override async Task OnInitializedAsync() {
        coownerLink = Lang["select"];

        // An id above zero marks a record that already exists. Its co-owner is loaded here,
        // outside the try block, so a failure in that lookup escapes initialization instead of
        // being logged.
        if(ActiveVehicleProp.Id > 0) {
            isEditing = true;

            if(ActiveVehicleProp.CoOwnerId != null && ActiveVehicleProp.CoOwnerId > 0) {
                uint coOwnerId = (uint)ActiveVehicleProp.CoOwnerId;

                await GetCownerDetails(coOwnerId, false);
            }
        }

        try {
            await SetComponentRules();

            user = await UserService.GetUser();
            var company = await CustomerService.GetCustomer();

            // Both required-field loads are started without awaiting so they run alongside the
            // remaining setup; they are only awaited together further down, before their results
            // are read.
            Task setRequiredFieldsRequest = SystemRequiredFieldsService.SetRequiredFields(
                company.CompanyId,
                RequiredFieldsForm.PersonalPropertyRequiredFields,
                RequiredFieldsGroup.Details
             );

            Task setRequiredFieldsRequest2 = SystemRequiredFieldsService.SetRequiredFields(
                company.CompanyId,
                RequiredFieldsForm.VehicleRequiredFields,
                RequiredFieldsGroup.Details
             );

            determineDisabledClass = DetermineKDisabled();

            // Edit rights come from group names. For example, a user in both cust_vehicles and
            // hide_unhide_customer_attributes gets allowedToEdit = false when the record is
            // hidden; a user without cust_vehicles can never edit.
            if(user.Groups.Any(x => x.Name == "cust_vehicles")) {
                allowedToEdit = true;

                if(user.Groups.Any(x => x.Name == "hide_unhide_customer_attributes")) {
                    allowedToEdit = !ActiveVehicleProp.IsHidden;

                    Console.WriteLine(allowedToEdit.ToString());
                }
            } else {
                allowedToEdit = false;
            }

            await InitializeDropDowns();

            if(ActiveVehicleProp.Id > 0) {
                var thumbnailsDictionary = await DocumentProvider.GetVehiclePhotosThumbnailUris(ActiveVehicleProp.Id);
                VehicleThumbnailPhotos = thumbnailsDictionary;
            }

            // Snapshot of the three CVR numbers, each trimmed, with null treated as empty, joined
            // by hyphens. For example, control " 12 ", request null and state app "A" give
            // "12--A". HandleValidSubmit builds the same string to detect a change.
            origCVR = $"{(ActiveVehicleProp.CvrControlNumber != null ? ActiveVehicleProp.CvrControlNumber.Trim() : String.Empty)}-{(ActiveVehicleProp.CvrRequestNumber != null ? ActiveVehicleProp.CvrRequestNumber.Trim() : String.Empty)}-{(ActiveVehicleProp.CvrStateAppNumber != null ? ActiveVehicleProp.CvrStateAppNumber.Trim() : String.Empty)}";

            await Task.WhenAll(setRequiredFieldsRequest, setRequiredFieldsRequest2);

            // These properties are read only after Task.WhenAll, so both sets reflect the
            // completed loads. Rule-based deactivation runs afterwards on the copied values.
            vehReqFields = SystemRequiredFieldsService.VehicleRequiredFields;
            pPropReqFields = SystemRequiredFieldsService.PersonalPropertyRequiredFields;

            await DeactivateRequiredFieldsBasedOnEnabledRules();
        } catch(Exception e) {
            Console.WriteLine(e.Message);
        }

        // Reached whether or not the try block threw, so the loading state always clears even when
        // setup failed partway.
        isLoading = false;
    }

    /// <summary>
    /// Builds the display name as "Last, First Middle". For example, Doe, Jan and Q give "Doe, Jan
    /// Q", and a blank last name gives "Jan Q". If the lookup returns null, nothing changes, not
    /// even CoOwnerId. Initialization passes overwriteCoowner false so stored co-owner names are
    /// kept.
    /// </summary>
    private async Task GetCownerDetails(uint coOwnerId, bool overwriteCoowner) {
        CustomerSql? selectedCoowner = await CustomerService.GetCustomerDetail(coOwnerId);

        if(selectedCoowner != null) {
            selectedCoownerId = selectedCoowner.Id;

            selectedCoownerName = (selectedCoowner.LastName.IsNotNullOrWhiteSpace() ? selectedCoowner.LastName + ", " : String.Empty);
            selectedCoownerName += selectedCoowner.FirstName + (selectedCoowner.MiddleName.IsNotNullOrWhiteSpace() ? " " + selectedCoowner.MiddleName : String.Empty);
            coownerSelected = selectedCoownerId != 0;
            customerInfoIink = $"customernew/{selectedCoownerId}";
            coownerLink = selectedCoownerName;

            ActiveVehicleProp.CoOwnerId = coOwnerId;

            if(enableItemizedPropertyOwnerName && overwriteCoowner) {
                ActiveVehicleProp.CoOwnerFirstName = selectedCoowner.FirstName;
                ActiveVehicleProp.CoOwnerLastName = selectedCoowner.LastName;
                ActiveVehicleProp.CoOwnerMiddleName = selectedCoowner.MiddleName;
                ActiveVehicleProp.CoOwnerSuffix = selectedCoowner.Suffix;
            }
        }
    }

    void HandleInvalidSubmit(EditContext context) {
    }

    /// <summary>
    /// Resets the co-owner id to null and each name field to an empty string rather than null.
    /// </summary>
    void ClearCoownerName() {
        ActiveVehicleProp.CoOwnerId = default(uint?);
        ActiveVehicleProp.CoOwnerFirstName = String.Empty;
        ActiveVehicleProp.CoOwnerLastName = String.Empty;
        ActiveVehicleProp.CoOwnerMiddleName = String.Empty;
        ActiveVehicleProp.CoOwnerSuffix = String.Empty;
    }

    /// <summary>
    /// A null selection is ignored. Otherwise the state list is reloaded for the new country and
    /// the chosen state is cleared, because it belongs to the old country's list.
    /// </summary>
    async Task OnCountryChanged(uint? selectedCountryId) {
        if(selectedCountryId != null && ActiveVehicleProp != null) {
            ActiveVehicleProp.PropertyAddressLink.Address.CountryId = selectedCountryId;

            paStates = await SystemService.GetStatesByCountryId((uint)selectedCountryId);
            ActiveVehicleProp.PropertyAddressLink.Address.StateId = default(uint?);
        }
    }

    private async Task InitializeDropDowns() {
        if(ActiveVehicleProp != null) {
            // PropType falls back to Vehicle before SetCustomerVehicleTypes runs, so a new record
            // starts as a vehicle.
            ActiveVehicleProp.PropType = ActiveVehicleProp.PropType ?? (byte)PropertyType.Vehicle;
            SetCustomerVehicleTypes();
        }

        custVehicleTypes = new List<DdlString> {
            new DdlString() { Id = "p", Type = Lang["Passenger"] },
            new DdlString() { Id = "m", Type = Lang["Motorcycle"] },
            new DdlString() { Id = "t", Type = Lang["Trailer"] },
            new DdlString() { Id = "b", Type = Lang["Boat"] },
            new DdlString() { Id = "r", Type = Lang["RV"] },
            new DdlString() { Id = "c", Type = Lang["Commercial"] }
        };

        custVehicleYears = new();

        // For current year Y the list runs from Y+2 down to Y-90 in descending order, 93 entries,
        // rebuilt on each call.
        for(int i = DateTime.Now.Year + 2; i >= DateTime.Now.Year - 90; i--) {
            DdlInt ddlInt = new DdlInt {
                Id = i,
                Type = i.ToString()
            };

            custVehicleYears.Add(ddlInt);
        }

        custVehicleBodyStyles = await SystemService.GetOptionItem(OptionClass.VehicleBodyStyles);
        eyeColors = await SystemService.GetOptionItem(OptionClass.CustomerEyeColors);
        races = await SystemService.GetOptionItem(OptionClass.CustomerRaces);
        Suffixes = await SystemService.GetSuffixes();
        // The leading blank entry lets the form hold no selection.
        sexes = new List<DdlString> {
            new DdlString() { Id = String.Empty, Type = String.Empty },
            new DdlString() { Id = "M", Type = "Male" },
            new DdlString() { Id = "F", Type = "Female" }
        };

        custVehicleConditionType = new List<DdlString> {
            new DdlString() { Id = "Excellent", Type = Lang["Excellent"] },
            new DdlString() { Id = "Good", Type = Lang["Good"] },
            new DdlString() { Id = "Fair", Type = Lang["Fair"] },
            new DdlString() { Id = "Poor", Type = Lang["Poor"] }
        };

        Country defaultCountry = await SystemService.GetSystemCountry();
        countries = await SystemService.GetCountries();

        // A system country id of 0 is replaced by the fixed id 246 before states are loaded; the
        // same id also becomes the property address default below.
        if(defaultCountry.Id == 0) {
            defaultCountry.Id = 246;
        }

        states = await SystemService.GetStatesByCountryId(defaultCountry.Id);

        custVehicleInsTypes = new List<DdlUShort> {
            new DdlUShort() { Id = Convert.ToUInt16(InsuranceCoverageType.NotAvailable), Type = Lang["Not Available"] },
            new DdlUShort() { Id = Convert.ToUInt16(InsuranceCoverageType.Full), Type = Lang["Full"] },
            new DdlUShort() { Id = Convert.ToUInt16(InsuranceCoverageType.Comprehensive), Type = Lang["Comprehensive"] },
            new DdlUShort() { Id = Convert.ToUInt16(InsuranceCoverageType.Liability), Type = Lang["Liability Only"] },
            new DdlUShort() { Id = Convert.ToUInt16(InsuranceCoverageType.Other), Type = Lang["Other"] }
        };

        custVehicleFeeType = new List<DdlUInt> {
            new DdlUInt { Id = Convert.ToUInt16(VehicleFeeType.None), Type = Lang["None"] },
            new DdlUInt { Id = Convert.ToUInt16(VehicleFeeType.PerMonth), Type = Lang["Per Month"] },
            new DdlUInt { Id = Convert.ToUInt16(VehicleFeeType.APR), Type = Lang["APR"] }
        };

        custVehicleInsPolicyStatuses = await SystemService.GetOptionItem(OptionClass.InsurancePolicyStatus);

        // Creates an empty lienholder carrying the record's company id, so the lienholder fields
        // have an object to bind to.
        if(ActiveVehicleProp != null && ActiveVehicleProp.CustomerVehicleLienholder == null) {
            ActiveVehicleProp.CustomerVehicleLienholder = new CustomerVehicleLienholder { CompanyId = ActiveVehicleProp.CompanyId, };
        }

        if(ActiveVehicleProp != null && ActiveVehicleProp.PropertyAddressLink == null) {
            ActiveVehicleProp.PropertyAddressLink = new PropertyAddressLink {
                PropertyId = 0,
                PropertyAddressId = 0,
                Address = new Zenlaria.Shared.Api.Models.Customer.Address()
            };
        }

        // With no state set, the address takes the default country and its states. With a state
        // set, the country is looked up from that state; if that lookup returns null, CountryId
        // and paStates are left as they were.
        if(ActiveVehicleProp != null && ActiveVehicleProp.PropertyAddressLink != null && ActiveVehicleProp.PropertyAddressLink.Address != null) {
            if(ActiveVehicleProp.PropertyAddressLink.Address.StateId == null) {
                ActiveVehicleProp.PropertyAddressLink.Address.CountryId = defaultCountry.Id;
                paStates = await SystemService.GetStatesByCountryId(defaultCountry.Id);
            } else {
                var country = await SystemService.GetCountryByStateId((uint)ActiveVehicleProp.PropertyAddressLink.Address.StateId);

                if(country != null) {
                    ActiveVehicleProp.PropertyAddressLink.Address.CountryId = country.Id;
                    paStates = await SystemService.GetStatesByCountryId(country.Id);
                }
            }
        }

        custVehicleLienStatues = await SystemService.GetOptionItem(OptionClass.LienStatus);

        custVehicleProptyStatuses = new List<DdlBool> {
            new DdlBool { Id = true, Type = Lang["Active"] },
            new DdlBool { Id = false, Type = Lang["Inactive"] }
        };

        custVehiclePurchaseMoneyStatuses = new List<DdlUInt> {
            new DdlUInt { Id = Convert.ToUInt16(PurchaseMoneyStatusType.NA), Type = Lang["N/A"] },
            new DdlUInt { Id = Convert.ToUInt16(PurchaseMoneyStatusType.Yes), Type = Lang["Yes"] },
            new DdlUInt { Id = Convert.ToUInt16(PurchaseMoneyStatusType.No), Type = Lang["No"] },
        };

        custVehicleDisplayStatuses = new List<DdlBool> {
            new DdlBool { Id = false, Type = Lang["Show"] },
            new DdlBool { Id = true, Type = Lang["Hide"] }
        };

        additionalPropertyInformation = await SystemService.GetOptionItem(OptionClass.AdditionalPropertyInformation);

        // One blank entry per configured option item, each tagged with the record's company id,
        // option id and label.
        List<CustomerPropertyAdditionalInfo> blankAdditionalPropertyInfo = new();

        foreach(OptionItem addPropItem in additionalPropertyInformation) {
            if(ActiveVehicleProp != null) {
                blankAdditionalPropertyInfo.Add(new CustomerPropertyAdditionalInfo {
                    CompanyId = ActiveVehicleProp.CompanyId,
                    Item = addPropItem.Item,
                    OptItemId = (int)addPropItem.OptionItemId
                });
            }
        }

        // Existing entries get their label refreshed from the option list by OptItemId, and an
        // entry whose option no longer exists gets an empty label. A null or empty list is
        // replaced by the blank set, provided at least one option item exists.
        if(ActiveVehicleProp != null && ActiveVehicleProp.AdditionalPropertyInfo != null) {
            if(ActiveVehicleProp.AdditionalPropertyInfo.Count > 0) {
                foreach(CustomerPropertyAdditionalInfo item in ActiveVehicleProp.AdditionalPropertyInfo) {
                    var option = additionalPropertyInformation.Where(x => x.OptionItemId == item.OptItemId).FirstOrDefault();
                    item.Item = option != null ? option.Item : string.Empty;
                }
            } else if(blankAdditionalPropertyInfo.Count > 0) {
                ActiveVehicleProp.AdditionalPropertyInfo = blankAdditionalPropertyInfo;
            }
        } else if(blankAdditionalPropertyInfo.Count > 0 && ActiveVehicleProp != null) {
            ActiveVehicleProp.AdditionalPropertyInfo = blankAdditionalPropertyInfo;
        }

        custVehicleAdditionalOptions = new List<DdlInt> {
            new DdlInt() { Id = 1, Type = Lang["Yes"] },
            new DdlInt() { Id = 2, Type = Lang["No"] },
            new DdlInt() { Id = 3, Type = Lang["Other"] }
        };

        // The form renders only after this flag is set, and StateHasChanged pushes that render now
        // rather than waiting for initialization to return.
        display = true;

        StateHasChanged();
    }

    private async Task HandleValidSubmit(EditContext context) {
        // Three checks must all pass before saving: the EditContext validation, the IsValid result
        // and every custom field's own Validate call.
        isValidated = context.Validate();
        var valid = await IsValid();

        // Counts the custom fields whose Validate returns false; any non-zero count blocks the
        // save.
        var invalidCfds = ActiveVehicleProp.CustomFields.Where(item => !item.Validate()).Count();
        bool areCfdsValid = invalidCfds <= 0;

        if(valid && isValidated && areCfdsValid) {
            if(ActiveVehicleProp != null) {
                string currentCvr = $"{(ActiveVehicleProp.CvrControlNumber != null ? ActiveVehicleProp.CvrControlNumber.Trim() : String.Empty)}-{(ActiveVehicleProp.CvrRequestNumber != null ? ActiveVehicleProp.CvrRequestNumber.Trim() : String.Empty)}-{(ActiveVehicleProp.CvrStateAppNumber != null ? ActiveVehicleProp.CvrStateAppNumber.Trim() : String.Empty)}";

                // Any difference between the loaded and current CVR strings, including a change in
                // one part only, stamps the update time in UTC.
                if(origCVR.CompareTo(currentCvr) != 0) {
                    ActiveVehicleProp.CvrLastUpdate = DateTime.UtcNow;
                }

                // The record is replaced by the property-type-constrained copy before saving, so
                // the save and the photo uploads below use that object.
                ActiveVehicleProp = GetPropConstrainedByPropType();

                // The id returned by the save is written back, so the photos below are posted
                // against it; for a record created here this is its new id.
                ActiveVehicleProp.Id = await CustomerService.SaveVehicleProperty(ActiveVehicleProp);

                // Photos are posted one at a time, only after the record itself has been saved.
                foreach(PostVehiclePhoto photo in VehiclePhotoFiles) {
                    await DocumentProvider.PostVehiclePhoto(photo, ActiveVehicleProp.Id);
                }
            }

            // OnClose runs only when all checks passed; a failing check leaves the form open with
            // no further action here.
            await OnClose.InvokeAsync();
        }
    }

    /// <summary>
    /// Only the first dictionary entry is used, and that co-owner's names overwrite the record's
    /// when itemized names are enabled. An empty dictionary yields the default pair with key 0,
    /// which is then looked up. The popup closes either way.
    /// </summary>
    private async Task NewCustomer(Dictionary<uint, string> customerInfo) {
        if(customerInfo != null) {
            var customerItem = customerInfo.FirstOrDefault();
            await GetCownerDetails(customerItem.Key, true);
        }

        newCustomerPopupVisible = false;
    }

    private void ToggleNewCustomerDialog() {
        newCustomerPopupVisible = !newCustomerPopupVisible;
    }

    /// <summary>
    /// Flips the search popup's visibility on every call, whatever value isCancelled carries.
    /// </summary>
    private void ToggleCustomerSearchDialog(bool isCancelled) {
        customerSearchPopupVisible = !customerSearchPopupVisible;
    }

    /// <summary>
    /// The value arrives boxed, so each check unboxes by exact type. For example, "  " gives true,
    /// int 0 and uint 0 give true, and any other type, such as a long 0, is empty only when null.
    /// </summary>
    bool NoExistingValue(object value) {
        if(value is string strValue)
            return string.IsNullOrWhiteSpace(strValue);

        if(value is int intValue)
            return intValue == 0;

        if(value is uint uintValue)
            return uintValue == 0;

        return value == null;
    }
}
