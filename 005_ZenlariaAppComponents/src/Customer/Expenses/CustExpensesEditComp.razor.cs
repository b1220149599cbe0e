/*
 * Edits one customer expense inside a parent expenses component. On initialization it loads the
 * current user and the expense option list. When no expense types exist, it shows a warning
 * notification. A valid submit fills in the audit fields, marks the expense enabled, saves it for
 * the current customer and company, and then tells the parent to reload.
 */
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Validation;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.App.Components.ResourceFiles;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;

namespace Zenlaria.App.Components.Customer.Expenses;

public partial class CustExpensesEditComp : ComponentBase
{
    [Parameter] public CustExpensesComp? CustExpensesComp { get; set; }
    [Parameter] public CustomerExpense? ActiveExpense { get; set; }
    
    public TelerikNotification? Notification { get; set; }
    
    private OptionItem[] ExpenseTypes = [];
    
    [Inject] private IStringLocalizer<Lang> Lang { get; set; }
    [Inject] private ICustomerService CustomerService { get; set; }
    [Inject] private IUserService UserService { get; set; }
    [Inject] private ISystemService SystemService { get; set; }
    private CustomerExpensesValidator Validator { get; set; }
    private User? User { get; set; }
    private TelerikButton? SubmitButton { get; set; }
    
    protected override async Task OnInitializedAsync()
    {
        // A missing service leaves the user null and the option list empty, and an empty list
        // leads to the warning below.
        User = UserService is not null ? await UserService.GetUser() : null;
        ExpenseTypes = SystemService is not null ? await SystemService.GetOptionItem(OptionClass.Expenses) : [];
        
        if (ExpenseTypes.Length == 0 && Lang is not null)
        {
            // Members of the admin_setup group get a link to the options setup appended to the
            // message; everyone else gets a full stop.
            string setUpExpenseOptions = User is not null && User.Groups.Any(x => x.Name == "admin_setup") ? $" <a href='setup/options?action=list&id=34' target='blank'>{Lang["generic_setup_options"]}</a>." : ".";
            string noOptions = Lang["generic_no_expense_options", setUpExpenseOptions];
            
            // CloseAfter of zero with Closable set keeps the warning open until the user dismisses
            // it.
            NotificationModel notificationModel = new() { Text = noOptions, ThemeColor = "warning", CloseAfter = 0, Closable = true };
            Notification?.Show(notificationModel);
        }
        
        StateHasChanged();
    }

    private async Task HandleValidSubmit()
    {
        User user = await UserService.GetUser();

        // A CreatedBy of zero marks an unsaved expense, so the creation stamps are set once and
        // kept on later edits.
        if (ActiveExpense.CreatedBy == 0)
        {
            ActiveExpense.DateCreated = DateTime.UtcNow;
            ActiveExpense.CreatedBy = user.UserId.Value;
        }
        ActiveExpense.DateModified = DateTime.UtcNow;
        ActiveExpense.ModifiedBy = user.UserId.Value;
        ActiveExpense.IsEnabled = true;
        
        var customerModel = await CustomerService.GetCustomer(false);
        await CustomerService.SaveExpense(ActiveExpense, customerModel.Id, customerModel.CompanyId);
        // Reloading the parent after the save refreshes its list so it shows the stored expense.
        await CustExpensesComp.Reload();
    }

    private async Task HandleInvalidSubmit()
    {
    }
}
