/*
 * Code-behind for a customer's bank-account panel, which loads the current user, the customer and
 * the customer's banks, then decides whether adding or editing is allowed. The edit and add
 * dialogs work on a separate activeBank object. Reload runs after a save, enforces a single
 * primary bank, re-fetches the list and closes every dialog.
 */
using Flurl;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Customer.Bank;

public partial class CustBankComp : ComponentBase
{
    private bool display;
    private List<bool> unhideAccount = new();
    private bool detailsVisible;
    private bool editVisible;
    private bool canAddOrEdit;
    private CustomerBankDetail? activeBank;
    private CustomerModel? customer;
    private bool showChangeLog;

    [Parameter]
    public CustComp CustComp { get; set; }

    public bool AddVisible { get; set; }

    /// <summary>
    /// Unmasking is allowed only when the user belongs to the "Show_full_SSN" group; a null user or
    /// null groups yield false.
    /// </summary>
    private bool AllowUnmasking => User?.Groups?.Any(x => x.Name == "Show_full_SSN") == true;
    
    private User? User { get; set; }

    private List<CustomerBankDetail> Banks { get; set; }

    [Inject]
    private IUserService UserService { get; set; }

    [Inject]
    private ICustomerService CustomerService { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    [Inject]
    private IRulesService RulesService { get; set; }

    [Inject]
    private ISystemService SystemService { get; set; }

    #region CrossThreadMethods

    public async Task Reload()
    {
        // When the bank just saved is primary, every other bank still flagged primary is cleared
        // and saved one by one before the list is re-fetched, so the reloaded list shows at most
        // that one primary.
        if (activeBank != null && activeBank.IsPrimary.HasValue && activeBank.IsPrimary.Value && Banks != null)
        {
            foreach (var bank in Banks)
            {
                if (bank.Id != activeBank.Id && bank.IsPrimary.GetValueOrDefault())
                {
                    bank.IsPrimary = false;
                    await CustomerService.SaveBank(bank);
                }
            }
        }

        Banks = await CustomerService.GetCustomerBanks(true);

        editVisible = false;
        AddVisible = false;
        detailsVisible = false;

        StateHasChanged();
    }

    #endregion

    #region OverrideMethods

    protected override async Task OnInitializedAsync()
    {
        User = await UserService.GetUser();

        // User and customer must be loaded before SetRules, which reads both and dereferences
        // customer.
        Banks = await CustomerService.GetCustomerBanks(false);
        customer = await CustomerService.GetCustomer();

        await SetRules();

        // The panel renders only after data and rules are ready.
        display = true;
        StateHasChanged();
    }

    private async Task SetRules()
    {
        // The store id falls back from the user to the customer and then to 0.
        var prefSkipOverTime = await RulesService.GetRuleValues(RulesService.CustomerRules(), User?.StoreId ?? customer?.StoreId ?? 0);

        var isReadOnly = prefSkipOverTime.FirstOrDefault(rule => rule.Rule == SystemRule.RestrictHOCollectionAccess)?.Boolean() ?? false;

        var hoCollections = User?.Groups
            .Any(group => group.Name == "ho_collections") ?? false;

        // Membership in "ho_collections" overrides both restrictions; for example, a read-only
        // customer with that group still gets true.
        canAddOrEdit = (!customer!.IsReadOnly && !isReadOnly) || hoCollections;
    }


    #endregion

    #region EventMethods

    private async Task VisibleChangedHandler(bool visible)
    {
        // Any visibility change closes both the edit and add dialogs and ends the VPH scan.
        editVisible = false;
        AddVisible = false;
        await SystemService.EndVPHScan();
    }

    private void EditBank(CustomerBankDetail bank)
    {
        // Edits go to the object Clone returns, not to the list entry itself.
        activeBank = bank.Clone();
        editVisible = true;
    }

    private void AddBank()
    {
        activeBank = new CustomerBankDetail();
        // A null customer gives 0 for both ids.
        activeBank.CompanyId = Convert.ToUInt32(customer?.CompanyId);
        activeBank.CustomerId = Convert.ToUInt32(customer?.Id);

        AddVisible = true;
    }
    #endregion
}
