/*
 * Manages a customer's address list. On initialization it loads the user, the customer, the
 * addresses and the address type options, tags each address with its type id, and reads store
 * rules that can force read-only mode. Editing works on a clone of the chosen address, and adding
 * works on a new record pre-filled with the customer's company and customer ids. The edit and add
 * flags choose which child form shows. After a save, Reload removes Primary from the other
 * addresses if the active one is primary, fetches the list again, tags the types again, hides the
 * forms and raises OnClose.
 */
using Microsoft.AspNetCore.Components;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Models;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;

namespace Zenlaria.App.Components.Customer.Address
{
    public partial class CustAddressComp : ComponentBase
    {
        private bool display;
        private bool editVisible;
        private bool addVisible;
        private bool detailsVisible;
        private bool isHOCollections;

        private List<ZenlariaRule> rules;
        private bool showChangeLog;

        [Parameter]
        public CustComp CustComp { get; set; }

        [Parameter]
        public EventCallback OnClose { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        [Inject]
        private IUserService UserService { get; set; }

        [Inject]
        private ICustomerService CustomerService { get; set; }

        [Inject]
        private ISystemService SystemService { get; set; }

        [Inject]
        private IRulesService RulesService { get; set; }

        private User User { get; set; }

        private List<CustomerAddressDetail> Addresses { get; set; }

        private OptionItem[] AddressTypes { get; set; }

        private CustomerAddressDetail ActiveAddress { get; set; }

        private CustomerModel Customer { get; set; }

        /// <summary>
        /// The rule-driven lock takes precedence over the customer's own flag, and with no customer
        /// loaded the list stays editable.
        /// </summary>
        private bool IsReadOnly => isHOCollections ? true : Customer?.IsReadOnly ?? false;

        public async Task Reload()
        {
            // Addresses is null only until initialization has loaded it, so an early Reload does
            // nothing and does not raise OnClose either.
            if (Addresses != null)
            {
                if (ActiveAddress?.IsPrimary ?? false)
                {
                    //If the address that is being updated is "Primary", all other addresses must be set to have "Primary" removed.
                    foreach (CustomerAddressDetail address in Addresses)
                    {
                        if (address.Id != ActiveAddress.Id && address.IsPrimary)
                        {
                            address.IsPrimary = false;
                            // Each demoted address is saved on its own before the list is fetched
                            // again, so the reloaded list holds a single primary.
                            await CustomerService.SaveAddress(address);
                        }
                    }
                }

                // TypeId is rebuilt from the type names after every fetch of the list.
                Addresses = await CustomerService.GetCustomerAddresses(true);
                CorrelateAddressTypes();

                editVisible = false;
                addVisible = false;
                StateHasChanged();

                //Notify the parent that this component is done and parent can update
                await OnClose.InvokeAsync();
            }
        }

        protected override async Task OnInitializedAsync()
        {
            User = await UserService.GetUser();
            Customer = await CustomerService.GetCustomer();
            Addresses = await CustomerService.GetCustomerAddresses();
            AddressTypes = await SystemService.GetOptionItem(OptionClass.CustomerAddressTypes);

            CorrelateAddressTypes();
            await SetComponentRules();

            // display keeps the component from rendering until all data and rules have loaded.
            display = true;
            StateHasChanged();
        }

        private void EditAddress(CustomerAddressDetail address)
        {
            //Take a copy of the current address to ensure updates have not been made prior to clicking "Stop Edit".
            ActiveAddress = address.Clone();

            editVisible = true;
        }

        private void AddAddress()
        {
            ActiveAddress = new CustomerAddressDetail();
            ActiveAddress.CompanyId = Convert.ToUInt32(Customer?.CompanyId);
            ActiveAddress.CustomerId = Convert.ToUInt32(Customer?.Id);
            ActiveAddress.Status = true;

            addVisible = true;
        }

        private void CorrelateAddressTypes()
        {
            if (Addresses != null && AddressTypes != null)
            {
                foreach (CustomerAddressDetail item in Addresses)
                {
                    // Addresses are matched to options by display name. An address whose TypeName
                    // matches no option gets the default id, and duplicate option names resolve to
                    // the first one.
                    item.TypeId = AddressTypes.Where(x => x.Item == item.TypeName).Select(x => x.OptionItemId).FirstOrDefault();
                }
            }
        }

        private async Task SetComponentRules()
        {
            // The user's store is preferred, and a missing user or a store of 0 falls back to the
            // customer's store.
            uint storeId = User?.StoreId ?? 0;
            if (storeId == 0)
                storeId = Customer.StoreId;

            rules = await RulesService.GetRuleValues(RulesService.CustomerRules(), storeId);

            bool cpniRule = false;
            ZenlariaRule cnpiRuleSetting = rules.Where(x => (int)x.Rule == (int)Rule.CreditPerCNPITransactions).FirstOrDefault();
            // A missing rule or a null value leaves the rule off.
            if (cnpiRuleSetting != null && cnpiRuleSetting.Value != null)
                cpniRule = (bool)cnpiRuleSetting.Value;

            if (cpniRule)
            {
                // With the rule on, a user outside the ho_collections group sets isHOCollections,
                // which makes the component read-only through IsReadOnly.
                bool hasGroup = User.Groups.Any(x => x.Name == "ho_collections");
                if (!hasGroup)
                {
                    isHOCollections = true;
                }
            }
        }

        private void VisibleChangedHandler(bool visible)
        {
            //When clicking off of the modal, make sure the child components no longer display
            editVisible = false;
            // The visible argument is ignored, so any change in the modal's visibility closes both
            // forms.
            addVisible = false;
        }
    }
}
