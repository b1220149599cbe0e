/*
 * Drives a Blazor form that creates or edits a customer's general information. Initialization
 * first decides whether the customer is new (no details or an Id of 0) and either seeds defaults
 * or reloads masked details before calling SetModel. It then loads the store's rules, which
 * control Canadian ID handling, the military status lock and whether the status field is editable.
 * Next it fills the lookup lists from the system, store and customer services, loads the company's
 * required fields and builds the validator. The military dialog, title and rule checks all share
 * component fields, chiefly zenlariaRules, militaryStatusReadOnly and the customer model.
 */
using CustomerStatus = Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Zenlaria.App.Components.Customer.General_Information;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Validation;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Lms.Api.Utility.ExtensionMethods;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Communication;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Store;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.RequiredFields;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Customer.General_Information;

public partial class CustInfoEditComp : ComponentBase
{
    private bool saving = false;
    private bool confirmStatus = false;
    /// <summary>
    /// Set to true only as the last step of OnInitializedAsync, so it stays false if any earlier
    /// await throws.
    /// </summary>
    private bool display;

    /// <summary>
    /// UI Notification for validation errors.
    /// </summary>
    public TelerikNotification Notification { get; set; }

    /// <summary>
    /// When this is null or has an Id of 0, initialization treats the form as creating a new
    /// customer.
    /// </summary>
    [Parameter]
    public CustomerDetails? CustomerDetails { get; set; }

    /// <summary>
    /// Gets or sets the <see cref="User"/>.
    /// </summary>
    [Parameter]
    public User? User { get; set; }

    [Parameter]
    public bool? DemographicsEnabled { get; set; }

    [Parameter]
    public List<OnlineUsername>? OnlineUsernames { get; set; }

    [Parameter]
    public string? OnlineUsernamesString { get; set; }

    [Parameter]
    public CustInfoComp? CustInfoComp { get; set; }

    [Parameter]
    public List<History>? Loans { get; set; }

    /// <summary>
    /// Gets or sets the <see cref="EventCallback{TValue}"/> of type bool
    /// to toggle the legal workflow dialog from the parent component.
    /// </summary>
    [Parameter]
    public EventCallback<bool> ShowLegalDialog { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the customer selected a status that is of type legal.
    /// </summary>
    [Parameter]
    public EventCallback<bool> SetIsLegal { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the customer did not select a status that is of type legal.
    /// </summary>
    [Parameter]
    public EventCallback<bool> SetIsntLegal { get; set; }

    /// <summary>
    /// Gets or sets the dirty inputs.
    /// </summary>
    [Parameter]
    public EventCallback<Dictionary<uint, string>> ReturnToParentComp { get; set; }

    [Inject]
    private ISystemService SystemService { get; set; }

    [Inject]
    private IStoreService StoreService { get; set; }

    [Inject]
    private ICustomerService CustomerService { get; set; }

    [Inject]
    private ICommunicationProvider CommunicationProvider { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    [Inject]
    private IRulesService RulesService { get; set; }

    [Inject]
    private NavigationManager NavigationManager { get; set; }

    [Inject]
    private ISystemRequiredFieldsService SystemRequiredFieldsService { get; set; }

    private List<SystemSuffix>? Suffixes { get; set; }

    private List<SystemMaritalStatus>? MaritalStatuses { get; set; }

    private List<DdlCustomerType>? CustomerTypes { get; set; }

    private List<SystemLanguage>? Languages { get; set; }

    private OptionItem[]? EyeColors { get; set; }

    private OptionItem[]? Races { get; set; }

    private List<DdlString>? Sexes { get; set; }

    private OptionItem[]? HeardAbout { get; set; }

    private OptionItem[]? TimeInCountry { get; set; }

    private OptionItem[]? BusinessTypes { get; set; }

    private List<DdlBool>? PaydayLastSixMonths { get; set; }

    private List<StoreView>? Stores { get; set; }

    private List<ZenlariaTimezone>? Timezones { get; set; }

    private string StoreHeight { get; set; }

    private List<Zenlaria.Shared.Api.Models.Customer.CustomerStatus>? Statuses { get; set; }

    private CustomerType CustType { get; set; }

    private bool UsePreferredTimezone { get; set; } = false;

    private EditContext EditContext { get; set; }

    private List<ZenlariaRule>? zenlariaRules;

    private uint confirmationStatusId;

    private CustomerEditValidator Validator { get; set; }

    private EmailValidationResult EmailValidationResult { get; set; }

    private Telerik.Blazor.Components.TelerikForm telerikForm;

    private bool isLegalStatus = false;
    private bool isCanadianCustomizationEnabled = false;

    /// <summary>
    /// Starts as an empty list rather than null.
    /// </summary>
    private List<DuplicateSsn>? duplicates = new List<DuplicateSsn>();
    private bool isDuplicate = false;

    private bool ssnChanged = false;

    /// <summary>
    /// Has an effect on DisplaySsn only when AllowUnmasking is also true.
    /// </summary>
    private bool ssnUnmasked;
    private bool confirmSsnUnmasked;
    private bool isMilitaryStatusRuleEnabled = false;
    private bool isUserInMilitaryGroup = false;
    private bool militaryPopupVisible = false;
    private bool militaryStatusReadOnly = false;
    private GeneralInformationRequiredFields requiredFields;

    private bool isEmailResultConfirmed = false;
    /// <summary>
    /// Group names are lower-cased before comparison, so any casing of show_full_ssn matches; a
    /// null User gives false.
    /// </summary>
    private bool AllowUnmasking => User?.Groups.Any(group => (group.Name ?? string.Empty).ToLower() == "show_full_ssn") ?? false;
    /// <summary>
    /// A null NinTypeId falls back to NINType.SSN and a null Ssn formats as an empty string; the
    /// full number is shown only when the user may unmask and ssnUnmasked is set.
    /// </summary>
    private string DisplaySsn => (Customer.Ssn ?? string.Empty).FormatNIN((NINType?)Customer.NinTypeId ?? NINType.SSN, AllowUnmasking && ssnUnmasked);
    private bool newCustomer = false;

    /// <summary>
    /// Same case-insensitive group test as AllowUnmasking, against cust_edit_ssn.
    /// </summary>
    private bool CanEditSsn => User?.Groups.Any(group => (group.Name ?? string.Empty).ToLower() == "cust_edit_ssn") ?? false;

    protected override async Task OnInitializedAsync()
    {
        try
        {
            // The new-customer branch dereferences User.CompanyId.Value, so it expects a User with
            // a company id.
            if (CustomerDetails == null || (CustomerDetails != null && CustomerDetails.Id == 0))
            {
                // Creating new customer.
                Customer.CompanyId = User.CompanyId.Value;

                // Only the StoreId of the returned object is used, and only when it is greater
                // than zero; otherwise the model's StoreId is left unchanged.
                var defaultStore = await CustomerService.GetCustomer();
                if (defaultStore != null && defaultStore.StoreId > 0)
                {
                    Customer.StoreId = defaultStore.StoreId;
                }

                // Default to "Individual" customer type.
                Customer.CustomerType = (uint)CustomerType.Individual;
                Customer.NoSsn = false;

                // The uint customer type is narrowed through byte to reach the CustomerType enum
                // used by the form.
                CustType = (CustomerType)(byte)Customer.CustomerType;

                EditContext = new EditContext(Customer);

                // This flag later picks the store used for rule lookup and skips the masked-SSN
                // reload and the military lock for new customers.
                newCustomer = true;
            }

            if (!newCustomer)
            {
                // We do not want to lookup if this is a new customer.
                if (!string.IsNullOrEmpty(CustomerDetails?.Ssn) && CustomerDetails.Ssn.Contains('*'))
                {
                    // An SSN containing '*' is reloaded from the service before SetModel copies
                    // the details into the model.
                    CustomerDetails = await CustomerService.GetCustomerDetails(true, false);
                }

                SetModel();
            }

            Console.WriteLine($"CustomerEditComp-OnInit-GetRulesValues({(!newCustomer ? Customer.StoreId!.Value : User!.StoreId)})");
            // Existing customers load rules for their own store and new customers load them for
            // the user's store. The Canadian and military checks below read the result.
            zenlariaRules = await RulesService.GetRuleValues(RulesService.CustomerRules(), !newCustomer ? Customer.StoreId!.Value : User!.StoreId);
            isCanadianCustomizationEnabled = CheckIsCanadianCustomizationEnabled();
            // This runs after the rules have loaded, since the check returns false while
            // zenlariaRules is null.
            Customer.IsCanadianIDEnabled = isCanadianCustomizationEnabled;

            isMilitaryStatusRuleEnabled = CheckIsMilitaryRulenEnabled();

            Suffixes = await SystemService.GetSuffixes();
            MaritalStatuses = await SystemService.GetMaritalStatuses();
            Languages = await SystemService.GetLanguages();
            Stores = await StoreService.GetStoreList();
            // Unlike AllowUnmasking, these group names are compared with exact case.
            Statuses = await CustomerService.GetStatuses(User.Groups.Any(x => x.Name == "admin"));
            isUserInMilitaryGroup = User.Groups.Any(x => x.Name == "military_status");

            // A user outside military_status cannot use the military check while the rule is on,
            // and the title shows the localized reason.
            if (!isUserInMilitaryGroup && isMilitaryStatusRuleEnabled)
            {
                isMilitaryCheckEnabled = false;
                militaryCheckTitle = Lang["customer_info_military_user_grp_req_message"];
            }

            // An existing customer whose status id is 16 and who is already flagged military
            // starts with the military status locked and its title filled in.
            if (!newCustomer && isMilitaryStatusRuleEnabled)
            {
                if (Customer.StatusId.HasValue && Customer.StatusId.GetValueOrDefault() == 16)
                {
                    if (Customer.IsMilitary.GetValueOrDefault())
                    {
                        militaryStatusReadOnly = true;
                        GetMilitaryStatusTitle();
                    }
                }
            }

            Timezones = await CustomerService.GetTimezones(false);

            // The preferred-timezone option is turned on only when the timezone list comes back
            // non-null, even if that list is empty.
            if (Timezones != null)
            {
                UsePreferredTimezone = true;
            }

            EyeColors = await SystemService.GetOptionItem(OptionClass.CustomerEyeColors);
            Races = await SystemService.GetOptionItem(OptionClass.CustomerRaces);
            HeardAbout = await SystemService.GetOptionItem(OptionClass.HeardAboutReasons);
            TimeInCountry = await SystemService.GetOptionItem(OptionClass.TimeInTheUs);
            BusinessTypes = await SystemService.GetBusinessTypes();

            // For example, 5 stores give a fixed height of 175px, while 4 stores leave it at auto.
            if (Stores != null && Stores.Count() >= 5)
            {
                StoreHeight = "175px";
            }
            else
            {
                StoreHeight = "auto";
            }

            // This depends on zenlariaRules and on the customer status being loaded first, so it
            // has to run after both.
            customerStatusEnabled = CheckEnableCustomerStatus();

            CustomerTypes = new List<DdlCustomerType>()
            {
                new DdlCustomerType() { Type = CustomerType.Individual, Name = "Individual" },
                new DdlCustomerType() { Type = CustomerType.Business, Name = "Business" },
            };

            Sexes = new List<DdlString>()
            {
                new DdlString { Id = string.Empty, Type = string.Empty },
                new DdlString { Id = "M", Type = "Male" },
                new DdlString { Id = "F", Type = "Female" },
            };

            PaydayLastSixMonths = new List<DdlBool>()
            {
                new DdlBool { Id = false, Type = "No" },
                new DdlBool { Id = true, Type = "Yes" },
            };

            // requiredFields is read from the service only after this call has been awaited for
            // the company, the general-information form and the customer-setup group.
            await SystemRequiredFieldsService.SetRequiredFields(Customer.CompanyId, RequiredFieldsForm.GeneralInformationRequiredFields, RequiredFieldsGroup.CustomerSetup);

            requiredFields = SystemRequiredFieldsService.GeneralInformationRequiredFields;
            Validator = new CustomerEditValidator(Lang, SystemRequiredFieldsService, UserService, CustomerService, RulesService);

            display = true;
        }
        catch (Exception ex)
        {
            // Any failure ends initialization at that point and leaves the later lists, the
            // validator and the display flag unset.
            Console.WriteLine("Failed OnInitializedAsync with exception: " + ex.Message);
        }
    }

    /// <summary>
    /// Toggles the military status warning dialog
    /// and resets military status focus based on field value.
    /// </summary>
    private void ToggleMilitaryStatusDialog(bool isCancelled)
    {
        // Cancelling clears the military flag and unlocks the status. Confirming forces the status
        // to ActiveMilitary and locks it.
        if (isCancelled)
        {
            militaryStatusReadOnly = false;
            Customer.IsMilitary = false;
        }
        else
        {
            Customer.StatusId = (uint)CustomerStatus.ActiveMilitary;
            militaryStatusReadOnly = true;
        }

        // Visibility is flipped instead of set, so each call opens the popup if it is closed and
        // closes it if it is open.
        militaryPopupVisible = !militaryPopupVisible;
        GetMilitaryStatusTitle();
    }

    /// <summary>
    /// Gets the title value based on
    /// military status focus requirement.
    /// </summary>
    private void GetMilitaryStatusTitle()
    {
        // The localized message is shown only while the status is locked; otherwise the title is
        // cleared.
        if (militaryStatusReadOnly)
        {
            militaryStatusTitle = Lang["customer_info_military_check_enable_status_message"];
        }
        else
        {
            militaryStatusTitle = string.Empty;
        }
    }

    /// <summary>
    /// Checks customer status rule against logged in user permissions to return if customer status is enabled.
    /// </summary>
    private bool CheckEnableCustomerStatus()
    {
        // The check returns false until both the user and the rules are loaded, which is why it
        // runs after the rules and status are in place.
        if (User == null || zenlariaRules == null)
        {
            return false;
        }

        bool result = true;
        // Casting to bool? makes FirstOrDefault return null when no rule matches, and a null value
        // counts as not enabled. If several rules match, the first one wins.
        var isCustomerLegalStatusRuleEnabled = zenlariaRules.Where(rule => rule.Rule == Rule.CustomerLegalStatus).Select(rule => (bool?)rule.Value).FirstOrDefault();
        // The status stays editable unless three things hold together: the customer is Legal, the
        // rule is true and the user is not in cust_status_legal. For example, a Legal customer
        // with the rule set to false stays editable for everyone.
        if (Customer.StatusId == (uint)CustomerStatus.Legal && isCustomerLegalStatusRuleEnabled == true)
        {
            if (!User.Groups.Any(group => group.Name == "cust_status_legal"))
            {
                result = false;
            }
        }

        return result;
    }

    private bool CheckIsCanadianCustomizationEnabled()
    {
        Console.WriteLine("IsCanadianCustomizationEnabled");
        // A null user or rule list yields false, which is why this runs only after the rules have
        // been awaited.
        if (User == null || zenlariaRules == null)
        {
            Console.WriteLine("IsCanadianCustomizationEnabled - False due to Nulls");
            return false;
        }

        bool result = false;
        var canadianCustomizationEnabled = zenlariaRules.Where(rule => rule.Rule == Rule.SystemRuleEnableCanadianCustomization).Select(rule => (bool?)rule.Value).FirstOrDefault();

        // The result becomes true only when a matching rule exists and its value is true; a
        // missing rule or a false value leaves it false.
        if (canadianCustomizationEnabled.HasValue && canadianCustomizationEnabled.Value == true)
        {
            Console.WriteLine($"IsCanadianCustomizationEnabled - Set due to rules: {canadianCustomizationEnabled}");
            result = canadianCustomizationEnabled.Value;
        }

        return result;
    }

    private bool CheckIsMilitaryRulenEnabled()
    {
        // Like the other checks, it returns false until the user and the rules are both loaded.
        if (User == null || zenlariaRules == null)
        {
            return false;
        }

        bool result = false;
        // A missing rule gives null, and the result stays false unless the first matching rule's
        // value is true.
        var military_check_enabled = zenlariaRules.Where(rule => rule.Rule == Rule.Military_Check_Enabled).Select(rule => (bool?)rule.Value).FirstOrDefault();
        if (military_check_enabled.HasValue && military_check_enabled.Value == true)
        {
            result = military_check_enabled.Value;
        }

        return result;
    }
}
