/*
 * Backs a customer communication-preferences screen: on start it loads the customer, uses the
 * customer rules to decide whether the comms section is displayed, then loads the preference list.
 * Toggling or changing all preferences marks items as modified, and saving is enabled while any
 * item is modified. Saving sends each modified item one at a time and clears its flag. A
 * three-state change-all value shows whether all, none or some preferences are in, and it is
 * recomputed after load and after save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.ChangeLog;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Customer.Communication_Preferences;

public partial class CustComPrefComp : ComponentBase
{
    [Parameter]
    public CustComp CustComp { get; set; }

    [Inject]
    private ICustomerService CustomerService { get; set; }
    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }
    [Inject]
    private IRulesService RulesService { get; set; }
    [Inject]
    private IUserService UserService { get; set; }

    private List<CommPreference> preferences = new();
    private List<CustomerCommunicationMethods> historicalPreferences;

    private bool HistoryVisible { get; set; } = false;
    private bool saveEnabled = false;
    private bool saving = false;
    /// <summary>
    /// Holds one of the ChangeAllState constants, so the initial 0 means Mixed until ResetChangeAll
    /// runs.
    /// </summary>
    private uint changeAllState = 0;
    private bool display = false;
    private CustomerModel customer;

    private bool IsReadOnly => customer?.IsReadOnly ?? false;
    private bool showChangeLog;

    protected override async Task OnInitializedAsync()
    {
        // The customer must be loaded before SetRules runs, because SetRules may fall back to the
        // customer's StoreId.
        customer = await CustomerService.GetCustomer(false);
        await SetRules();

        preferences = await CustomerService.GetCustomerCommunicationPreferences(false);

        ResetChangeAll();
    }

    private async Task SetRules()
    {
        var user = await UserService.GetUser();
        var storeId = user.StoreId;
        // A user StoreId of 0 falls back to the customer's store when the rules are fetched.
        if (storeId == 0)
            storeId = customer.StoreId;
        var rules = await RulesService.GetRuleValues(RulesService.CustomerRules(), storeId);
        // The section is displayed only when the CustomerFeatureComms rule is false; First throws
        // if that rule is absent from the returned values.
        display = !rules.Where(rule => rule.Rule == Zenlaria.Lms.Api.Enumeration.Rules.Rule.CustomerFeatureComms).First().Boolean();
    }

    private async Task ShowHistory()
    {
        historicalPreferences = await CustomerService.GetCustomerCommunicationMethodsHistory();
        HistoryVisible = true;
    }

    private void TogglePreference(CommPreference preference)
    {
        for (var i = 0; i < preferences.Count; i++)
        {
            if (preferences[i] != preference)
                continue;
            // Flipping the flag means a second click on the same preference marks it as unchanged
            // again.
            preferences[i].IsModified = !preferences[i].IsModified;
            break;
        }

        saveEnabled = preferences.Any(item => item.IsModified);

        StateHasChanged();
    }

    private async Task SavePreferences()
    {
        saving = true;
        foreach (var preference in preferences)
        {
            if (!preference.IsModified)
                continue;
            await CustomerService.SaveCustomerCommunicationPreference(preference);
            preference.IsModified = false;
        }

        // After saving, the change-all control is recomputed from the saved In values.
        ResetChangeAll();

        saveEnabled = false;
        saving = false;
    }

    private void ResetChangeAll()
    {
        var activeComms = preferences.Where(item => item.In).Count();
        if (activeComms == 0)
            changeAllState = ChangeAllState.Out;
        else if (activeComms == preferences.Count())
            changeAllState = ChangeAllState.In;
        else
            changeAllState = ChangeAllState.Mixed;
    }

    private void ChangeAll()
    {
        // Only In switches to Out; both Out and Mixed switch to In.
        changeAllState = changeAllState == ChangeAllState.In
            ? ChangeAllState.Out
            : ChangeAllState.In;

        preferences = preferences.Select(item =>
        {
            var newStatus = changeAllState == ChangeAllState.In;
            // The new flag is the old flag XOR whether In changes. For example, an unmodified item
            // going from out to in becomes modified, while a modified item set back to its earlier
            // value becomes unmodified.
            item.IsModified = item.In == newStatus && item.IsModified ||
                              item.In != newStatus && !item.IsModified;
            item.In = newStatus;
            return item;
        }).ToList();

        saveEnabled = preferences.Any(item => item.IsModified);
    }

    /// <summary>
    /// Each state maps to a display token and a CSS class string; any other value throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static class ChangeAllState
    {
        public const uint Mixed = 0;
        public const uint In = 1;
        public const uint Out = 2;

        public static string GetDisplayToken(uint state)
        {
            return state switch
            {
                Mixed => "—",
                In => "customer_comm_in",
                Out => "customer_comm_out",
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        public static string GetClassString(uint state)
        {
            return state switch
            {
                Mixed => "btn btn-change-all",
                In => "btn in-btn btn-change-all",
                Out => "btn out-btn btn-change-all",
                _ => throw new ArgumentOutOfRangeException()
            };
        }
    }
}
