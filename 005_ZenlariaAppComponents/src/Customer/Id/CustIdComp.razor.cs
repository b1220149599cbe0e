/*
 * Blazor code-behind that, on initialization, loads the current user, the customer's
 * identification records, state and ID-type lookups and the customer, then sets display and
 * derives permission flags from the user's group names. Add, edit and delete-confirm views are
 * switched by boolean fields, and activeId holds the record being added or edited. Reload and
 * IdDelete refetch the id list with true, where the first load passes false.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Customer.Id;
public partial class CustIdComp
{
    [Parameter]
    public CustComp? CustComp { get; set; }

    [Inject]
    private ICustomerService CustomerService { get; set; } = default!;

    [Inject]
    private ISystemService SystemService { get; set; } = default!;

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; } = default!;

    [Inject]
    private IUserService UserService { get; set; } = default!;

    private IEnumerable<CustomerIdentification> ids = new List<CustomerIdentification>();
    private IEnumerable<StateModel> states = new List<StateModel>();
    private IEnumerable<OptionItem> customerIdTypes = new List<OptionItem>();
    private bool isUserInEditGroup = false;
    private bool isUserInAddGroup = false;
    private bool isCustomerInHideUnhideCustomerAttributes = false;
    /// <summary>
    /// Set to true only after every initial load has finished.
    /// </summary>
    private bool display = false;
    private bool addVisible = false;
    private bool confirmVisible = false;
    private CustomerIdentification? activeId = null;
    private CustomerModel customer = default!;
    private User user = default!;

    public bool EditVisible { get; set; } = false;

    /// <summary>
    /// Add is open to users in either group, while edit needs the edit group; both are hidden while
    /// the customer is read-only or an add form is open, and a null customer counts as not
    /// read-only.
    /// </summary>
    private bool IsAddAvailable
    {
        get
        {
            return !(customer?.IsReadOnly ?? false) && !addVisible && (isUserInEditGroup || isUserInAddGroup);
        }
    }

    private bool IsEditAvailable
    {
        get
        {
            return !(customer?.IsReadOnly ?? false) && !addVisible && isUserInEditGroup;
        }
    }

    public async Task Reload()
    {
        ids = await CustomerService.GetCustomerIds(true);
        EditVisible = false;
        addVisible = false;
        StateHasChanged();
    }

    /// <summary>
    /// Hides the edit view so that the confirmation replaces it; IdDeleteCancel undoes this by
    /// reopening the edit view.
    /// </summary>
    public void ShowConfirm()
    {
        confirmVisible = true;
        EditVisible = false;
    }

    protected override async Task OnInitializedAsync()
    {
        user = await UserService.GetUser();
        ids = await CustomerService.GetCustomerIds(false);
        states = await SystemService.GetStates();
        customerIdTypes = await CustomerService.GetCustomerIdTypes();
        customer = await CustomerService.GetCustomer(false);
        display = true;
        // Group checks are exact, case-sensitive name matches.
        isUserInAddGroup = user.Groups.Any(x => x.Name == "cust_id_add");
        isUserInEditGroup = user.Groups.Any(x => x.Name == "cust_id_edit");
        isCustomerInHideUnhideCustomerAttributes = user.Groups.Any(x => x.Name == "hide_unhide_customer_attributes");
        StateHasChanged();
    }

    private string GetAbbreviation(uint stateId)
    {
        // Yields an empty string when states is null or no state has this id.
        return states?.FirstOrDefault(state => state.StateId == stateId)?.Abbrev ?? string.Empty;
    }

    private string GetIdType(CustomerIdentification customerIdentification)
    {
        var customerIdType = customerIdTypes.Where(type => type.OptionItemId == customerIdentification.TypeId).FirstOrDefault();

        if (customerIdType == null)
        {
            // An unknown type shows as a single space rather than an empty string.
            return " ";
        }

        // Compares full culture names ignoring case, so "en-US" matches "en-us" but not "en"; with
        // no match the type's default Item is used.
        return (customerIdType.Languages.Where(language => language.CultureName.ToLower() == System.Globalization.CultureInfo.CurrentCulture.Name.ToLower()).FirstOrDefault()?.Item) ?? customerIdType.Item;
    }

    /// <summary>
    /// Any visibility change, whether opening or closing, clears both the edit and add flags.
    /// </summary>
    private void VisibleChangedHandler(bool visible)
    {
        EditVisible = false;
        addVisible = false;
    }

    private void EditId(CustomerIdentification id)
    {
        // The edit view works on the clone returned by Clone rather than the instance held in ids.
        activeId = id.Clone();
        EditVisible = true;
    }

    private void AddId()
    {
        activeId = new CustomerIdentification();
        // Convert.ToUInt32 turns a null value into 0, so with no customer loaded both ids become
        // 0.
        activeId.CompanyId = Convert.ToUInt32(customer?.CompanyId);
        activeId.CustomerId = Convert.ToUInt32(customer?.Id);
        activeId.Status = true;
        addVisible = true;
    }

    private async Task IdDelete(CustomerIdentification id)
    {
        // The list is refetched after the delete so it shows the service's state, and only then is
        // the confirmation closed.
        await CustomerService.DeleteId(id);
        ids = await CustomerService.GetCustomerIds(true);
        confirmVisible = false;
        StateHasChanged();
    }

    private void IdDeleteCancel()
    {
        confirmVisible = false;
        EditVisible = true;
    }

    private bool showChangeLog = false;
}
