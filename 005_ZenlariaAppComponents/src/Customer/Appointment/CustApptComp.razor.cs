/*
 * Loads the current user, the customer and the customer's full and recent appointment lists when
 * the component initializes, then decides whether appointments may be added or edited.
 * OpenAppointment picks add or edit mode from the appointment's Id and opens the appointment
 * dialog, while CloseDialog hides it and fetches both lists again. The permission depends on the
 * customer's archived status, a store rule and the user's groups. LoadData must finish before the
 * check runs, because the check reads Customer.
 */
using CustomerStatus = Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus;
using Flurl;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.Appointments;
using Zenlaria.App.Components.ChangeLog;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Customer.Appointment;
public partial class CustApptComp : ComponentBase {

    public enum EditModes {
        Add,
        Edit
    }

    [Parameter]
    public CustComp CustComp { get; set; }

    [Inject]
    private IStringLocalizer<ResourceFiles.Lang> Lang { get; set; }

    [Inject]
    private IUserService UserService { get; set; }

    [Inject]
    private ICustomerService CustomerService { get; set; }

    [Inject]
    private IRulesService RulesService { get; set; }

    private User User { get; set; } = default!;
    private CustomerModel Customer { get; set; }
    private List<CustomerAppointment>? Appointments { get; set; }
    private List<CustomerAppointment>? RecentAppointments { get; set; }
    private AppointmentComp AppointmentComponent { get; set; } = default!;
    private EditModes EditMode { get; set; } = default;
    private bool HistoryVisible { get; set; } = default!;
    private int activeTab = 0;

    private bool display = default;
    private bool showAppointment = default;
    private CustomerAppointment? selectedAppointment = default!;
    private bool showChangeLog = default!;
    private bool canAddOrEdit = true;

    protected override async Task OnInitializedAsync() {
        // Must run first, since CheckAddOrEditPermission throws if Customer is still null.
        await LoadData();

        var canAccessCustomer = await CheckAddOrEditPermission();
        // Even a permitted user cannot add or edit when the customer itself is read-only.
        canAddOrEdit = canAccessCustomer && !Customer.IsReadOnly;

        display = true;
        StateHasChanged();

        await base.OnInitializedAsync();
    }

    /// <summary>
    /// Returns true unless the customer is archived and the store's AllowArchivedAddEdit rule is
    /// set to true. In that case only members of the "ho_collections" user group get true.
    /// </summary>
    private async Task<bool> CheckAddOrEditPermission() {
        if (Customer == null) {
            throw new Exception("Missing customer information.");
        }

        if (Customer.Status != CustomerStatus.ARCHIVED) {
            // Not archived,  allow edits.
            return true;
        }

        // Rules are looked up for the customer's store, and a missing rule or a null value leaves
        // the restriction off.
        var rules = await RulesService.GetRuleValues(RulesService.CustomerRules(), Customer.StoreId, 0);
        var allowAddAndEditRule = rules.Where(x => x.Rule == Rule.AllowArchivedAddEdit).FirstOrDefault();
        var isRuleActive = false;

        if (allowAddAndEditRule != null && allowAddAndEditRule.Value != null) {
            isRuleActive = (Boolean)allowAddAndEditRule.Value;
        }

        if (isRuleActive == false) {
            // Archive edit restrictions not in place, allow edits.
            return true;
        }

        // Archive Edit restrictions are active.  Check user groups.
        var userGroups = (await UserService.GetUserGroups()).ToList();
        var inCollectors = userGroups.Any(group => group.Name == "ho_collections");

        return inCollectors;
    }

    private async Task LoadData() {
        User = await UserService.GetUser();
        Customer = await CustomerService.GetCustomer();
        Appointments = await CustomerService.GetCustomerAppointments();
        RecentAppointments = await CustomerService.GetRecentCustomerAppointments();
    }
    private async Task CloseDialog() {
        showAppointment = false;
        // Both lists are fetched again when the dialog closes, so changes made while it was open
        // can show up.
        Appointments = await CustomerService.GetCustomerAppointments(true);
        RecentAppointments = await CustomerService.GetRecentCustomerAppointments(true);
    }
    /// <summary>
    /// An Id of 0 marks a new appointment. Id 0 gives Add mode with no selected appointment, while
    /// Id 15 gives Edit mode with that appointment selected.
    /// </summary>
    private void OpenAppointment(CustomerAppointment appointment, int activeTab) {
        if (appointment.Id != 0) {
            EditMode = EditModes.Edit;
            selectedAppointment = appointment;
        } else {
            EditMode = EditModes.Add;
            selectedAppointment = null;
        }

        // The parameter shadows the field, so this. is needed to store the tab the dialog opens
        // on.
        this.activeTab = activeTab;
        showAppointment = true;
    }
}
