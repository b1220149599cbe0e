/*
 * Code-behind for a Blazor component that lists, adds, edits and deletes a customer's expenses. On
 * initialization it loads the customer and user, works out which store's rules apply, and fetches
 * expenses only when the enable-expenses rule is true. Visibility flags drive the add, edit and
 * delete-confirm dialogs. Reload and delete fetch the list again with a true argument and
 * re-render, and Reload also notifies the parent through OnClose.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using System.Threading.Tasks;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;
using System.Collections.Generic;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using System.Linq;
using Zenlaria.Shared.Api.Models.System;
using Telerik.Blazor.Components;

namespace Zenlaria.App.Components.Customer.Expenses;

public partial class CustExpensesComp
{
    public bool EditVisible { get; set; } = false;

    [Parameter]
    public CustComp CustComp { get; set; }

    [Parameter]
    public EventCallback OnClose { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }
    [Inject]
    private ICustomerService CustomerService { get; set; }
    [Inject]
    private IRulesService RulesService { get; set; }
    [Inject]
    private IUserService UserService { get; set; }

    private List<CustomerExpense> expenses = null;
    private bool RuleEnableCustomerExpenses { get; set; } = false;
    private bool display = false;

    private bool addVisible = false;
    private bool confirmVisible = false;
    private bool showChangeLog = false;

    private CustomerExpense activeExpense = null;
    private CustomerModel customer = null;
    private List<ZenlariaRule> rules;
    /// <summary>
    /// Stays false until the customer has loaded.
    /// </summary>
    private bool IsReadOnly => customer?.IsReadOnly ?? false;

    /// <summary>
    /// Reload expenses from server.
    /// </summary>
    public async Task Reload()
    {
        expenses = await CustomerService.GetCustomerExpenses(true);
        addVisible = false;
        EditVisible = false;
        StateHasChanged();
        await OnClose.InvokeAsync();
    }

    /// <summary>
    /// Shows delete confirmation dialog.
    /// </summary>
    public void ShowConfirm()
    {
        confirmVisible = true;
        EditVisible = false;
    }

    protected override async Task OnInitializedAsync()
    {
        customer = await CustomerService.GetCustomer();
        var user = await UserService.GetUser();
        // A user StoreId of zero falls back to the customer's store; for example, user 0 and
        // customer 5 gives the rules for store 5.
        uint storeId = user.StoreId == 0 ? customer.StoreId : user.StoreId;
        var ruleList = await RulesService.GetRuleValues(RulesService.CustomerRules(), storeId);
        var ruleEnableEmployment = ruleList.Where(x => x.Rule == Rule.SystemRuleEnableCustomerExpenses).FirstOrDefault();
        // A missing rule or a null value keeps the false default, so nothing is displayed and no
        // expenses are fetched.
        if (ruleEnableEmployment != null && ruleEnableEmployment.Value != null)
        {
            RuleEnableCustomerExpenses = (bool)ruleEnableEmployment.Value;
        }
        display = RuleEnableCustomerExpenses;

        if (display)
        {
            expenses = await CustomerService.GetCustomerExpenses();
            StateHasChanged();
        }
    }

    private void EditExpense(CustomerExpense item)
    {
        activeExpense = item;
        EditVisible = true;
    }

    private void AddExpense()
    {
        // The add dialog starts from a blank expense and leaves EditVisible unchanged.
        activeExpense = new CustomerExpense();

        addVisible = true;
    }

    private async Task ExpenseDelete(CustomerExpense expense)
    {
        // Without a loaded customer the delete does nothing and the confirm dialog stays open.
        if (customer != null)
        {
            await CustomerService.DeleteExpense(expense, customer.Id, customer.CompanyId);
            expenses = await CustomerService.GetCustomerExpenses(true);
            confirmVisible = false;
            StateHasChanged();
        }
    }

    private void ExpenseDeleteCancel()
    {
        confirmVisible = false;
        // Reopens the edit dialog that ShowConfirm hid, so cancelling returns the user to the
        // expense they were editing.
        EditVisible = true;
    }
}
