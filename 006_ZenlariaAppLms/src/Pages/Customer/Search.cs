/*
 * Customer search page that hosts the advanced search component and sends the user to a customer
 * page when one is chosen. On initialization it reads the new-customer-page feature flag, then
 * fetches two rules for the user's store. It takes the initial fuzzy query from the route segment
 * or the query string, and only then allows rendering. Navigation picks the new page when the flag
 * is on. Otherwise it picks a classic central-servicing view or the classic general view,
 * depending on the central-customer rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Providers;
using Zenlaria.App.Lms.Shared;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.ResourceFiles;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Lms.Pages.Customer
{
    [Route("/customernew/search")]
    [Route("/customernew/search/{Query}")]
    public class Search : ComponentBase
    {
        [Parameter] public string Query { get; set; }

        [CascadingParameter] private MainLayout Layout { get; set; }

        [Inject] private CustomerProvider CustomerProvider { get; set; }
        [Inject] private ISystemProvider SystemProvider { get; set; }
        [Inject] private IRulesService RulesService { get; set; }
        [Inject] private NavigationManager NavigationManager { get; set; }
        [Inject] private IStringLocalizer<Lang> Lang { get; set; }
        [Inject] private IUserService UserService { get; set; }

        private List<int?> PageSizes { get; set; } = new()
        {
            5,
            10,
            25,
            100,
            250,
            500
        };

        // Rules that need to be fetched from server.
        private bool newCustomerPageEnabled;
        private bool centralServicingEnabled;
        private bool showPreviousIdsInSearch;

        /// <summary>
        /// Lets SetRules run its fetch once per component instance.
        /// </summary>
        private bool areRulesSet;

        // Main link to customer page index.
        private string mainCustomerLinkRoot = "/customernew/";

        // Filled in if passed in query param.
        private string fuzzySearchQuery = string.Empty;

        // The current advanced search criteria.
        private CustomerSearchCriteria advancedCustomerSearchCriteria;

        /// <summary>
        /// Keeps AdvancedSearch from rendering before the rules and query are set, so it first
        /// receives the final parameter values.
        /// </summary>
        private bool display;

        protected override async Task OnInitializedAsync()
        {
            // Read before SetRules because SetRules branches on newCustomerPageEnabled.
            newCustomerPageEnabled = await SystemProvider.GetFeatureFlag((int)FeatureFlagType.BlazorCustomerPage);

            await SetRules();

            var uri = NavigationManager.ToAbsoluteUri(NavigationManager.Uri);

            // The Query route segment ("/customernew/search/smith") fills the fuzzy search box, and
            // "?Query=smith" in the query string does the same.
            fuzzySearchQuery = Query ?? string.Empty;

            // The query-string value wins over the route segment:
            // "/customernew/search/smith?Query=jones" searches for "jones".
            if(QueryHelpers.ParseQuery(uri.Query).TryGetValue("Query", out var query))
            {
                // A repeated key such as "?Query=a&Query=b" becomes the comma-joined "a,b".
                fuzzySearchQuery = query.ToString();
            }

            display = true;

            await base.OnInitializedAsync();
        }

        private async Task SetRules()
        {
            if (areRulesSet)
            {
                return;
            }

            // Set before the awaits, so a second call made while the first is still fetching also
            // returns early.
            areRulesSet = true;

            var user = await UserService.GetUser();

            var rules = new List<Rule>
            {
                Rule.ShowAgentInCustomerSearch,
                Rule.CentralCustomerOnly
            };

            // Rules are fetched for the signed-in user's store.
            var values = await RulesService.GetRuleValues(rules, user.StoreId);

            // A rule absent from the results yields null from FirstOrDefault, which falls back to
            // false.
            showPreviousIdsInSearch = values.Where(x => x.Rule == Rule.ShowAgentInCustomerSearch).FirstOrDefault()?.Boolean() ?? false;
            centralServicingEnabled = values.Where(x => x.Rule == Rule.CentralCustomerOnly).FirstOrDefault()?.Boolean() ?? false;

            // The feature flag takes precedence over the central-servicing rule;
            // NavigateToCustomerPage uses the same order.
            if (newCustomerPageEnabled)
            {
                mainCustomerLinkRoot = "/customernew/";
            }
            else if (centralServicingEnabled)
            {
                mainCustomerLinkRoot = "/classic/customer/view?cid=";
            }
            else
            {
                mainCustomerLinkRoot = "/classic/customer/general?action=view&id=";
            }
        }

        /// <summary>
        /// Builds the target from the id and the same flag-then-rule order; for example, id 42 with
        /// the flag off and central servicing on goes to "/classic/customer/view?cid=42".
        /// </summary>
        private void NavigateToCustomerPage(uint customerId)
        {
            if (newCustomerPageEnabled)
            {
                NavigationManager.NavigateTo($"/customernew/{customerId}");
            }
            else if (centralServicingEnabled)
            {
                NavigationManager.NavigateTo($"/classic/customer/view?cid={customerId}");
            }
            else
            {
                NavigationManager.NavigateTo($"/classic/customer/general?action=view&id={customerId}");
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (display)
            {
                builder.OpenComponent<AdvancedSearch>(0);
                builder.AddComponentParameter(1, "ShowPreviousFields", showPreviousIdsInSearch);
                builder.AddComponentParameter(2, "Query", fuzzySearchQuery);
                // The selected customer's id from the event args drives navigation.
                builder.AddComponentParameter(3, "OnCustomerSelected", EventCallback.Factory.Create<CustomerSelectedEventArgs>(this, args => NavigateToCustomerPage(args.CustomerId)));
                builder.CloseComponent();
            }
        }
    }
}
