/*
 * Edits one customer identification record in a form. Initialization first loads the customer, the
 * user and the store rules, then fetches countries, ID types, verification options and the
 * required-field setup, and gives the record a default country when it has none. The rule pass has
 * to run first because the required-field request uses the company of the customer it loads, and
 * one rule can hide the parent's edit view. Changing country reloads the state list and clears the
 * chosen state. A valid submit writes the chosen country back into the record, saves it and asks
 * the parent component to reload.
 */
using CustomerStatus = Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Validation;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.RequiredFields;
using Zenlaria.Shared.Api.Models.User;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using vNext.BlazorComponents.FluentValidation;

namespace Zenlaria.App.Components.Customer.Id;

public partial class CustIdEditComp : ComponentBase
{
    #region Dependency Injection
    [Parameter]
    public CustIdComp CustIdComp { get; set; }

    [Parameter]
    public CustomerIdentification ActiveId { get; set; }

    [Inject]
    private ICustomerService CustomerService { get; set; }

    [Inject]
    private ISystemService SystemService { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    [Inject]
    private IRulesService RulesService { get; set; }

    [Inject]
    private IUserService UserService { get; set; }

    [Inject]
    private ISystemRequiredFieldsService SystemRequiredFieldsService { get; set; }
    #endregion

    #region Data
    private OptionItem[] idTypes;
    private List<DdlInt> idVerificationOptions = [];
    private List<DdlBool> statuses;
    private List<DdlBool> displayTypes;
    private List<StateModel> states;
    private List<Country> countries;
    /// <summary>
    /// Country kept as uint for the form; it is copied back into ActiveId.CountryId on submit.
    /// </summary>
    private uint countryId;
    private uint stateId;
    /// <summary>
    /// Set by SetComponentRules and read afterwards for its CompanyId, so it is null until that
    /// method has run.
    /// </summary>
    private CustomerModel customer;
    private CustomerIdentificationValidator validator;
    #endregion

    #region Rules
    private bool ruleEnableExtScan;
    private string rulePrefIdScanner;
    private bool ruleRestrictHOCollAccessType;
    private IdentificationRequiredFields requiredFields;
    #endregion

    /// <summary>
    /// Starts true and is only set false once the verification option list comes back empty.
    /// </summary>
    private bool areIdVerificationOptionPresent = true;

    private bool isCanadianCustomization;

    protected override async Task OnInitializedAsync()
    {
        // Set rules first before loading required field setup
        await SetComponentRules();

        var countriesTask = SystemService.GetCountries();
        var idTypesTask = CustomerService.GetCustomerIdTypes();
        var optionItemsTask = SystemService.GetOptionItem(OptionClass.IdVerification);
        // The requests above start without being awaited, so they run while the default country is
        // resolved below.
        var requiredFieldsTask = SystemRequiredFieldsService.SetRequiredFields(customer.CompanyId, RequiredFieldsForm.IdentificationRequiredFields, RequiredFieldsGroup.Identification);

        // A null or zero country falls back to the system country, and if that is also zero, to
        // the fixed value 246.
        if ((ActiveId.CountryId is null) || (ActiveId.CountryId == 0))
        {
            var country = await SystemService.GetSystemCountry();
            ActiveId.CountryId = (int)country.Id;
            if ((ActiveId.CountryId is null) || (ActiveId.CountryId == 0))
            {
                ActiveId.CountryId = 246;
            }
            countryId = (uint)ActiveId.CountryId;
        }
        else
        {
            countryId = (uint)ActiveId.CountryId;
        }

        // wait
        countries = await countriesTask;
        idTypes = await idTypesTask;

        // Uses the country after the fallback, so the state list always matches the country the
        // form shows.
        var stateTask = SystemService.GetStatesByCountryId((uint)ActiveId.CountryId);
        states = await stateTask;

        // IDVerification Option list
        var optionItems = await optionItemsTask;

        areIdVerificationOptionPresent = (optionItems.Length != 0);
        // Options are sorted by SortOrder; for example, items with sort orders 3 and 1 come out in
        // the order 1, 3.
        idVerificationOptions = optionItems.OrderBy(x => x.SortOrder).Select(x => new DdlInt
        {
            Id = (int)x.OptionItemId,
            Type = x.Item
        }).ToList();

        statuses = new()
        {
            new() { Id = false, Type = "Inactive" },
            new() { Id = true, Type = "Active" }
        };

        // Id true means hidden, so the mapping is the reverse of the statuses list above.
        displayTypes = new()
        {
            new() { Id = false, Type = "Show" },
            new() { Id = true, Type = "Hide" }
        };

        await requiredFieldsTask;
        // The service only exposes the loaded setup as a property, so it is read after the task
        // completes.
        requiredFields = SystemRequiredFieldsService.IdentificationRequiredFields;

        StateHasChanged();
    }

    private async Task HandleValidSubmit()
    {
        ActiveId.CountryId = (int)countryId;
        // A missing type is saved as 0 rather than null.
        ActiveId.TypeId = ActiveId.TypeId ?? 0;
        await CustomerService.SaveId(ActiveId);
        // Saving happens before the parent reloads, so the parent's list includes the change.
        await CustIdComp.Reload();
    }

    private void HandleInvalidSubmit()
    {
    }

    private async Task CountryChange(object? countryId)
    {
        states = await SystemService.GetStatesByCountryId((uint)countryId);
        // Clears the state so a state from the previous country is not kept with the new one.
        ActiveId.IdState = 0;
    }

    private async Task SetComponentRules()
    {
        // get current user and customer info
        var details = CustomerService.GetCustomerDetails(false, true);
        var customer = CustomerService.GetCustomer(false);
        var user = UserService.GetUser();
        // The three calls run at the same time, and reading Result afterwards does not block
        // because every task has already completed.
        await Task.WhenAll(details, customer, user);
        var custDetails = details.Result;
        var activeUser = user.Result;
        this.customer = customer.Result;

        if (custDetails is not null) //  user is logged in
        {
            // get the rules
            var storeId = activeUser.StoreId;
            // A user store of 0 falls back to the customer's store, so the rules are read for that
            // store instead.
            if (storeId == 0)
            {
                storeId = this.customer.StoreId;
            }
            var rules = await RulesService.GetRuleValues(RulesService.CustomerRules(), storeId);
            var value = rules.FirstOrDefault(x => x.Rule == Rule.restrictHOCollAccessType);
            // Each rule is applied only when it is present and has a value; otherwise the field
            // keeps its default of false or null.
            if (value != null && value.Value != null) ruleRestrictHOCollAccessType = (bool)value.Value;

            var value2 = rules.FirstOrDefault(x => x.Rule == Rule.SystemRuleEnableExtIdScanner);
            if (value2 != null && value2.Value != null) ruleEnableExtScan = (bool)value2.Value;

            var value3 = rules.FirstOrDefault(x => x.Rule == Rule.idScannerPrefix);
            if (value3 != null && value3.Value != null) rulePrefIdScanner = (string)value3.Value;

            // With the restriction on, users outside the "ho_collections" group lose the edit view
            // only for customers whose status is HomeOfficeCollections.
            if (ruleRestrictHOCollAccessType)
            {
                // determine if current user is a member of the ho_collections group
                if (activeUser.Groups.Any(x => x.Name == "ho_collections"))
                {
                    // user is authorized
                }
                else if (this.customer?.Status == CustomerStatus.HomeOfficeCollections)
                {
                    CustIdComp.EditVisible = false;
                }
            }

            var value4 = rules.FirstOrDefault(x => x.Rule == Rule.brandBanco);
            if (value4 != null && value4.Value != null) isCanadianCustomization = (bool)value4.Value;
        }
    }

    private string GetRequiredFieldClass(bool? isRequired)
    {
        // Null and false both give no class; true gives " required-field", whose leading space
        // lets it be appended to an existing class string.
        if (!isRequired.GetValueOrDefault())
        {
            return string.Empty;
        }
        return " required-field";
    }
}
