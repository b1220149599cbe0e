/*
 * Edits one customer address in a Blazor form. On init it loads the customer, fills in a country
 * when none is set, and loads states, countries and address types. It then builds fixed dropdown
 * lists, splits MonthsAt into years and months, applies store rules and required-field settings,
 * and creates the EditContext. A valid submit recombines years and months into MonthsAt and runs a
 * two-pass duplicate check: a match belonging to another record shows a warning, and the next
 * submit saves. Each save reloads the parent CustAddressComp, and field handlers revalidate
 * MonthsAt.
 */
using System.Net;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Customer.Address;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Validation;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.RequiredFields;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Customer.Address;

public partial class CustAddressEditComp : ComponentBase
{
    // Fields

    private EditContext editContext = default!;
    /// <summary>
    /// Whole years of MonthsAt, shown in its own input; for example, MonthsAt 30 gives 2 here and 6
    /// in monthsAtMonths.
    /// </summary>
    private int monthsAtYears;
    private int monthsAtMonths;

    /// <summary>
    /// Reloaded whenever the country changes, so it only holds states of ActiveAddress.CountryId.
    /// </summary>
    private List<StateModel> states = [];
    private List<Country> countries = [];
    /// <summary>
    /// Id 0 maps to an empty label, giving the dropdown a blank choice next to Own (1) and Rent
    /// (2).
    /// </summary>
    private List<DdlByte> ownershipTypes = default!;
    private List<DdlBool> statuses = default!;
    private List<DdlBool> displayTypes = default!;
    private Country defaultCountry = default!;
    private CustomerModel customer = default!;
    /// <summary>
    /// False until a submit has found a matching address on another record; while true, the next
    /// valid submit saves without searching again.
    /// </summary>
    private bool hasCheckedExistingAddress = false;
    private List<ZenlariaRule> rules = [];
    /// <summary>
    /// Set to true during initialization, after the rules are applied.
    /// </summary>
    private bool display = false;

    private AddressRequiredFields reqFields = default!;
    private CustomerAddressDetailValidator validator = default!;
    private bool isCanadianCustomization = false;

    public TelerikNotification Notification { get; set; } = default!;



    // Parameters

    [Parameter]
    public CustAddressComp CustAddressComp { get; set; } = default!;

    [Parameter]
    public CustomerAddressDetail ActiveAddress { get; set; } = default!;

    [Parameter]
    public OptionItem[] AddressTypes { get; set; } = default!;

    [Parameter]
    public User User { get; set; } = default!;

    // Injections

    [Inject] private ICustomerService CustomerService { get; set; } = default!;
    [Inject] private ISystemService SystemService { get; set; } = default!;
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = default!;
    [Inject] private IRulesService RulesService { get; set; } = default!;
    [Inject] private IUserService UserService { get; set; } = default!;
    [Inject] private ISystemRequiredFieldsService SystemRequiredFieldsService { get; set; } = default!;

    // Custom Methods 

    public async Task SetComponentRules()
    {
        // A store id of 0 on the user falls back to the customer's store; customer is loaded in
        // OnInitializedAsync before that method calls this one.
        uint storeId = this.User.StoreId;
        if (storeId == 0)
        {
            storeId = customer.StoreId;
        }

        this.rules = await this.RulesService.GetRuleValues(this.RulesService.CustomerRules(), storeId);

        // Set component rules
        var dontLinkNameRule = this.rules.Where(x => x.Rule == Zenlaria.Lms.Api.Enumeration.Rules.Rule.SystemRuleDontLinkCustomerName).FirstOrDefault();
        // Each rule overrides its setting only when it is present and has a value; otherwise the
        // existing value on ComponentRules stays, and Value is cast directly to bool.
        if (dontLinkNameRule != null && dontLinkNameRule.Value != null)
        {
            this.ActiveAddress.ComponentRules.DontLinkCustomerName = (bool)dontLinkNameRule.Value;
        }

        var requireCustomerOwnerForUnderwriting = this.rules.Where(x => x.Rule == Zenlaria.Lms.Api.Enumeration.Rules.Rule.SystemRuleRequireCustomerOwnershipforUnderwriting).FirstOrDefault();
        if (requireCustomerOwnerForUnderwriting != null && requireCustomerOwnerForUnderwriting.Value != null)
        {
            this.ActiveAddress.ComponentRules.RequireCustomerOwnershipforUnderwriting = (bool)requireCustomerOwnerForUnderwriting.Value;
        }

        // This flag lives on the component rather than on ActiveAddress.ComponentRules.
        var canadaCustomizationRule = this.rules.Where(x => x.Rule == Zenlaria.Lms.Api.Enumeration.Rules.Rule.SystemRuleEnableCanadianCustomization).FirstOrDefault();
        if (canadaCustomizationRule != null && canadaCustomizationRule.Value != null)
        {
            this.isCanadianCustomization = (bool)canadaCustomizationRule.Value;
        }
    }

    // Life Cycle Methods

    protected override async Task OnInitializedAsync()
    {
        // If no customer service is injected, customer stays unset and later reads of its StoreId
        // and CompanyId depend on it.
        if (this.CustomerService is not null)
        {
            customer = await this.CustomerService.GetCustomer();
        }

        // If the CountryId passed = 0 
        if (this.ActiveAddress.CountryId == 0 || this.ActiveAddress.CountryId == null)
        {
            defaultCountry = await this.SystemService.GetSystemCountry();
            ActiveAddress.CountryId = defaultCountry.Id;

            // If the system country also has no id, the fixed id 246 is used so the state lookup
            // below always gets a value.
            if (this.ActiveAddress.CountryId == 0 || this.ActiveAddress.CountryId == null)
            {
                this.ActiveAddress.CountryId = 246;
            }
        }

        // CountryId is certain to be non-null here because of the defaulting above.
        this.states = await this.SystemService.GetStatesByCountryId(this.ActiveAddress.CountryId.Value);
        this.AddressTypes = await this.SystemService.GetOptionItem(OptionClass.CustomerAddressTypes);

        this.countries = await this.SystemService.GetCountries();

        this.ownershipTypes = new List<DdlByte>
        {
            new DdlByte() { Id = 0, Type = string.Empty },
            new DdlByte() { Id = 1, Type = "Own" },
            new DdlByte() { Id = 2, Type = "Rent" }
        };

        this.statuses = new List<DdlBool>
        {
            new DdlBool() { Id = false, Type = "Inactive" },
            new DdlBool() { Id = true, Type = "Active" },
        };

        this.displayTypes = new List<DdlBool>
        {
            new DdlBool() { Id = false, Type = "Show" },
            new DdlBool() { Id = true, Type = "Hide" },
        };

        // Dividing by 12d and flooring gives whole years, and the remainder gives months; 30
        // becomes 2 and 6.
        this.monthsAtYears = Convert.ToInt32(Math.Floor(this.ActiveAddress.MonthsAt / 12d));
        this.monthsAtMonths = this.ActiveAddress.MonthsAt % 12;

        // Rules are applied after the lookups, so the duplicate-address message and any other
        // rule-driven behavior see the store's settings.
        await this.SetComponentRules();

        this.StateHasChanged();

        display = true;

        await SystemRequiredFieldsService.SetRequiredFields(customer.CompanyId, RequiredFieldsForm.AddressRequiredFields, RequiredFieldsGroup.Address, new CancellationToken());
        reqFields = SystemRequiredFieldsService.AddressRequiredFields;

        // The handlers below use editContext, which is only assigned here, at the end of
        // initialization.
        editContext = new(ActiveAddress);
    }

    // UI Interaction Methods
    private async Task HandleValidSubmit()
    {
        // Rebuilds MonthsAt from the two inputs before validating, e.g. 2 years and 6 months store
        // 30; Convert.ToInt16 throws if the total exceeds 32767.
        this.ActiveAddress.MonthsAt = Convert.ToInt16((this.monthsAtYears * 12) + this.monthsAtMonths);

        if (editContext.Validate())
        {
            // Validate if the address is a duplicate
            if (hasCheckedExistingAddress)
            {
                //Save address
                await this.CustomerService!.SaveAddress(this.ActiveAddress!);
                // Resetting the flag after saving means the next edit goes through the duplicate
                // search again.
                await this.CustAddressComp.Reload();

                this.hasCheckedExistingAddress = false;
            }
            else
            {
                await this.ValidateExistingAddress();
            }
        }
    }

    private async Task ValidateExistingAddress()
    {
        var validateResults = await this.CustomerService!.GetMatchingCustomerAddresses(this.ActiveAddress);
        // Only the first match is considered; an empty result means no duplicate.
        var matchingAddress = validateResults.Count > 0 ? validateResults.First() : null;

        string text = string.Empty;

        // A match with the same Id is the address being edited itself, so it counts as no
        // duplicate and is saved at once.
        if (matchingAddress != null && matchingAddress.Id != this.ActiveAddress?.Id)
        {
            // The name is HTML-encoded because it goes into the notification text, which may carry
            // link markup.
            var encodedCustomerName = WebUtility.HtmlEncode(matchingAddress.CustomerName ?? "");

            if (this.ActiveAddress.ComponentRules.DontLinkCustomerName)
            {
                // With DontLinkCustomerName set, the message shows the plain name; otherwise it
                // wraps the name in a link to the matching customer's page by CustomerId.
                text = this.Lang["customer_address_already_in_use_by_formatstring", encodedCustomerName];
            }
            else
            {
                var customerLink = $"<a class='customer-link' href='customernew/{matchingAddress.CustomerId}' target='blank'>{encodedCustomerName} <span class='k-icon k-i-hyperlink-open-sm'></span></a>";
                text = this.Lang["customer_address_already_in_use_by_link_formatstring", customerLink];
            }

            // With CloseAfter 0 and Closable, the warning stays until the user dismisses it.
            var model = new NotificationModel
            {
                Text = text,
                ThemeColor = "warning",
                CloseAfter = 0,
                Closable = true
            };

            Notification.Show(model);

            // The address is not saved on this pass; the user must submit again to confirm.
            this.hasCheckedExistingAddress = true;
        }
        else
        {
            // Save address
            await this.CustomerService!.SaveAddress(this.ActiveAddress!);
            // Here hasCheckedExistingAddress stays false, since no warning was shown.
            await this.CustAddressComp.Reload();
        }
    }

    private async Task OnLivedHereYearsValueChanged(int yearsValue)
    {
        this.monthsAtYears = yearsValue;
        // Keeps MonthsAt current on every change so field validation sees the combined value, not
        // only the value set at submit.
        this.ActiveAddress.MonthsAt = Convert.ToInt16((this.monthsAtYears * 12) + this.monthsAtMonths);
        this.NotifyValidationChanged(nameof(this.ActiveAddress.MonthsAt));
    }

    private async Task OnLivedHereMonthsValueChanged(int monthsValue)
    {
        this.monthsAtMonths = monthsValue;
        this.ActiveAddress.MonthsAt = Convert.ToInt16((this.monthsAtYears * 12) + this.monthsAtMonths);
        this.NotifyValidationChanged(nameof(this.ActiveAddress.MonthsAt));
    }

    private async Task OnStartDateValueChanged(DateTime? value)
    {
        this.ActiveAddress.StartDate = value;
        // Date changes also notify MonthsAt, so any MonthsAt rule involving the dates reruns when
        // either date changes.
        this.NotifyValidationChanged(nameof(this.ActiveAddress.MonthsAt));
    }

    private async Task OnEndDateValueChanged(DateTime? value)
    {
        this.ActiveAddress.EndDate = value;
        this.NotifyValidationChanged(nameof(this.ActiveAddress.MonthsAt));
    }

	private async Task CountryChange(object countryId)
	{
        // The argument is not read; the states come from ActiveAddress.CountryId, which the bound
        // country control is expected to have already updated.
        this.states = await this.SystemService.GetStatesByCountryId(this.ActiveAddress.CountryId!.Value);
    }

    /// <summary>
    /// Returns the CSS class that marks an input as required, or an empty string when it is not.
    /// </summary>
    private string GetRequiredFieldClass(bool isRequired)
    {
        if (isRequired)
		{
			return "required-field";
		}

        return string.Empty;
    }

    /// <summary>
    /// Tells the EditContext that the named property changed, so validation for that field runs
    /// again and its messages update.
    /// </summary>
    private void NotifyValidationChanged(string property) => editContext.NotifyFieldChanged(new FieldIdentifier(editContext.Model, property));
}
