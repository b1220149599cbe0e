/*
 * Backs a customer search panel that runs either a structured search built from
 * CustomerSearchCriteria or a free-text fuzzy search on the Query parameter, feeding each page of
 * results into a Telerik grid through its OnRead handler. Initialization loads states, statuses,
 * the custom fields searchable in the customer view and the user's groups, then builds per-field
 * value slots. Custom-field criteria are built one at a time through a category and field
 * selector, appended both to the criteria sent to the server and to a display grid, and removed
 * from both by field id. The last fetched page is cached by skip and take so that re-reading the
 * same page makes no new call. When a first search finds exactly one non-reference customer, that
 * customer is reported through OnCustomerSelected.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using vNext.BlazorComponents.FluentValidation;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Navigation;

public partial class AdvancedSearch : ComponentBase
{
    private TelerikNotification telerikNotification = default!;
    /// <summary>
    /// Holds the structured criteria; OnSearchGridRead overwrites its Skip and Take on each fetch,
    /// so they also serve as the cache key for the last advanced page. OnClearClicked replaces the
    /// whole object.
    /// </summary>
    private CustomerSearchCriteria customerSearchCriteria = new();
    /// <summary>
    /// Null until LoadData assigns it; the selector height properties treat null as an empty list.
    /// </summary>
    private IDictionary<uint, string> stateList = null!;
    private IDictionary<uint, string> statusList = null!;
    private bool showAddCustomer;
    private IList<CustomFieldCategory> customFieldSearchGroups = [];
    private IList<CustomFieldEntryModel> customFieldsForSearch = [];
    /// <summary>
    /// Per-field value slots keyed by custom field id: Date fields go to customFieldDateValues and
    /// every other type goes here. List and Lookup fields also get a slot in customFieldUintValues,
    /// so their ids appear in two dictionaries.
    /// </summary>
    private Dictionary<uint, string> customFieldValues = [];
    private Dictionary<uint, DateTime?> customFieldDateValues = [];
    private Dictionary<uint, uint?> customFieldUintValues = [];
    /// <summary>
    /// Makes SetRules run its lookups only once; it is set before the first await, so a second call
    /// made while the first is still pending returns at once.
    /// </summary>
    private bool areRulesSet;
    private bool showAdvancedSearch;
    private IDictionary<uint, string> borrowerList = null!;
    private uint borrowerType;
    private bool isLoading = true;
    private CustomFieldCategory selectedCustomFieldSearchGroup = CustomFieldCategory.None;
    private Dictionary<uint, string> customFieldsInGroup = [];
    private uint selectedCustomFieldId;

    private CustomFieldEntryModel? selectedCustomField;
    private DateTime? selectedCustomFieldDate;
    private int pageSize = 25;
    private uint? selectedCustomFieldDropdown;
    private string? selectedCustomFieldText;
    private List<GridDisplayItem> customFieldSearchDisplayItems = [];
    /// <summary>
    /// True until a grid read completes. While it is true, reads bypass the page cache and a single
    /// result triggers auto-selection. OnSearchSubmitClicked sets it back to true for each new
    /// search after the first.
    /// </summary>
    private bool firstSearch = true;
    private bool displayResults;
    /// <summary>
    /// Total from the last fetch, shared by both search modes and replayed on a cache hit.
    /// </summary>
    private int totalCount = 0;
    private bool showPreviousIdsInSearch;
    private bool centralServicingEnabled;
    /// <summary>
    /// Cache key for fuzzy-search pages, kept here because fuzzy search has no criteria object to
    /// hold skip and take.
    /// </summary>
    private int? lastSkip = null;
    private int? lastTake = null;

    [Parameter] public EventCallback<CustomerSelectedEventArgs> OnCustomerSelected { get; set; }
    /// <summary>
    /// Default value is a localization key.
    /// </summary>
    [Parameter] public string NewCustomerTitle { get; set; } = "customer_search_new_customer";
    [Parameter] public string Query { get; set; } = string.Empty;
    [Parameter] public bool ShowPreviousFields { get; set; }
    [Parameter] public bool IsBorrower { get; set; }

    private TelerikGrid<CustomerFuzzySearch> CustomerSearchGrid { get; set; } = default!;
    private TelerikGrid<GridDisplayItem> CustomerSearchCustomFieldsGrid { get; set; } = default!;


    // Services
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = default!;
    [Inject] private ISystemService SystemService { get; set; } = default!;
    [Inject] private ICustomerService CustomerService { get; set; } = default!;
    [Inject] private IUserService UserService { get; set; } = default!;
    [Inject] private ICustomFieldProvider CustomFieldProvider { get; set; } = default!;
    [Inject] private IRulesService RulesService { get; set; } = default!;

    // Settings
    private List<int?> PageSizes { get; set; } = [5, 10, 25, 100, 250, 500];
    private List<CustomerFuzzySearch> CustomerSearch { get; set; } = [];


    /// <summary>
    /// Lists of five or fewer entries size naturally and longer ones get a fixed height; the null
    /// check covers renders that happen before LoadData assigns the list.
    /// </summary>
    private string StateSelectorHeight { get => (stateList?.Count ?? 0) <= 5 ? "auto" : "175px"; }
    private string CustomerStatusSelectorHeight { get => (statusList?.Count ?? 0) <= 5 ? "auto" : "175px"; }

    // Small grid model for the custom field search display values
    private class GridDisplayItem
    {
        /// <summary>
        /// One row per added custom-field criterion; CustomFieldId ties the row to its entry in
        /// CustomFieldSearchCriteria so that deleting the row also removes the criterion.
        /// </summary>
        public GridDisplayItem(uint customFieldId, string categoryName, string fieldName, string displayValue)
        {
            CustomFieldId = customFieldId;
            CategoryName = categoryName;
            FieldName = fieldName;
            DisplayValue = displayValue;
        }

        public uint CustomFieldId { get; set; }
        public string CategoryName { get; set; }
        public string FieldName { get; set; }
        public string DisplayValue { get; set; }
    }

    /// <summary>
    /// The panel opens in advanced mode only when no Query was passed. With a Query, results are
    /// shown at once and the grid's first read runs a fuzzy search.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        isLoading = true;
        await base.OnInitializedAsync();
        await LoadData();

        showAdvancedSearch = string.IsNullOrWhiteSpace(Query);
        displayResults = !string.IsNullOrWhiteSpace(Query);
        isLoading = false;
        StateHasChanged();
    }

    /// <summary>
    /// Fetches two system rules for the current user's store; a rule missing from the response
    /// leaves its flag false.
    /// </summary>
    private async Task SetRules()
    {
        if (!areRulesSet)
        {
            areRulesSet = true;
            // Rules
            var user = await UserService.GetUser();

            var requestedRules = new List<Rule> { Rule.SystemRuleDisplayPreviousSystemIds, Rule.SystemRuleEnableCentralServicingUiElements };

            var ruleValues = await RulesService.GetRuleValues(requestedRules, user.StoreId, 0, false);

            showPreviousIdsInSearch = ruleValues.Where(x => x.Rule == Rule.SystemRuleDisplayPreviousSystemIds)
                .FirstOrDefault()?.Boolean() ?? false;

            centralServicingEnabled = ruleValues.Where(x => x.Rule == Rule.SystemRuleEnableCentralServicingUiElements)
                .FirstOrDefault()?.Boolean() ?? false;
        }
    }

    private async Task LoadData()
    {
        var states = await SystemService.GetStates();
        // ToDictionary throws if two states share an id, and the same holds for statuses below.
        stateList = states.Select(x => new KeyValuePair<uint, string>(x.StateId, x.State)).ToDictionary();
        var customerStatuses = await CustomerService.GetStatuses(true, true);
        statusList = customerStatuses.Select(x => new KeyValuePair<uint, string>(x.Id, x.Name ?? string.Empty)).ToDictionary();

        var userGroups = await UserService.GetUserGroups(false);

        // The create option is shown only when one of the user's groups has a lower-cased name
        // equal to "cust_create"; groups with a null name never match.
        showAddCustomer = userGroups.Any(x => x.Name?.ToLower() == "cust_create");

        uint[] moduleList = [(uint)Zenlaria.Lms.Api.Enumeration.SystemModule.CustomerView];
        var customFields = await CustomFieldProvider.GetCustomFieldsForSearch(moduleList);
        // Sorting by SortOrder first also fixes the group order, because Distinct keeps the first
        // occurrence, so categories appear in the order of their first field.
        customFieldsForSearch = customFields.OrderBy(x => x.SortOrder).ToList();

        customFieldSearchGroups = customFieldsForSearch.Select(x => x.CustomFieldCategory).Distinct().ToList();

        customFieldValues = customFieldsForSearch.Where(x => x.CustomFieldType != Zenlaria.Lms.Api.Enumeration.CustomFieldType.Date).Select(x => new KeyValuePair<uint, string>(x.CustomFieldId, string.Empty)).ToDictionary();
        customFieldDateValues = customFieldsForSearch.Where(x => x.CustomFieldType == Zenlaria.Lms.Api.Enumeration.CustomFieldType.Date).Select(x => new KeyValuePair<uint, DateTime?>(x.CustomFieldId, null)).ToDictionary();
        customFieldUintValues = customFieldsForSearch.Where(x => x.CustomFieldType is Zenlaria.Lms.Api.Enumeration.CustomFieldType.List or Zenlaria.Lms.Api.Enumeration.CustomFieldType.Lookup).Select(x => new KeyValuePair<uint, uint?>(x.CustomFieldId, null)).ToDictionary();

        // With only one category, it is selected up front so the field list is filled without the
        // user picking a group.
        if (customFieldSearchGroups.Count == 1)
            OnCustomFieldSearchGroupChanged(customFieldSearchGroups[0]);

        if (IsBorrower)
        {
            // Starts at 1, the key of the first borrowerList entry. When IsBorrower is false it
            // stays 0, and that value is what the selection event carries.
            borrowerType = 1;
            borrowerList = new Dictionary<uint, string>
            {
                { 1, Lang["co_borrower"] }, { 2, Lang["co_signer"] }, { 3, Lang["endorser"] }, { 4, Lang["guarantor"] }
            };
        }
    }

    /// <summary>
    /// An empty search shows an error toast. On the first submit the grid is not rendered yet;
    /// setting displayResults renders it, and its initial read runs the search. On later submits
    /// the grid already exists, so firstSearch is reset and the grid is moved to page 1 and rebound
    /// to force a fresh fetch.
    /// </summary>
    private void OnSearchSubmitClicked()
    {
        if (customerSearchCriteria.IsEmpty())
        {
            var notificationModel = new NotificationModel
            {
                Text = Lang["customer_search_empty_search_not_allowed"],
                Closable = true, ThemeColor = "error"
            };
            telerikNotification.Show(notificationModel);
        }
        else if (!firstSearch)
        {
            firstSearch = true;
            CustomerSearchGrid.CurrentPage = 1;
            CustomerSearchGrid.Rebind();
        }

        displayResults = true;
    }

    /// <summary>
    /// Resets the selectors to the first category and to field id 0, which leaves
    /// selectedCustomField as the field with id 0, or null if there is none. With no categories,
    /// nothing changes.
    /// </summary>
    private void ClearCustomSearch()
    {
        if (customFieldSearchGroups.Count > 0)
        {
            OnCustomFieldSearchGroupChanged(customFieldSearchGroups[0]);
            OnCustomFieldSelectionChanged(0);
        }
    }

    private void OnClearClicked()
    {
        // The new criteria object starts with no custom-field criteria, so the display rows are
        // cleared below to stay in step with it.
        customerSearchCriteria = new CustomerSearchCriteria();

        // clear any values in the custom fields
        foreach (var key in customFieldValues.Keys)
        {
            customFieldValues[key] = string.Empty;
        }
        foreach (var key in customFieldDateValues.Keys)
        {
            customFieldDateValues[key] = null;
        }
        foreach (var key in customFieldUintValues.Keys)
        {
            customFieldUintValues[key] = null;
        }

        customFieldSearchDisplayItems.Clear();

        // Also rebuilds the field dropdown, which now offers every field again because no display
        // rows remain.
        ClearCustomSearch();
    }

    /// <summary>
    /// Converts the grid's one-based page into skip and take; for example, page 3 with page size 25
    /// gives skip 50 and take 25. Non-empty structured criteria take precedence over Query.
    /// </summary>
    private async Task OnSearchGridRead(GridReadEventArgs args)
    {
        var skip = (args.Request.Page - 1) * args.Request.PageSize;
        var take = args.Request.PageSize;

        // Advanced search
        if (!customerSearchCriteria.IsEmpty())
        {
            // Same page as the last fetch and not a new search, so the cached rows and total are
            // replayed without calling the service.
            if (customerSearchCriteria.Skip == skip &&
                 customerSearchCriteria.Take == take &&
                 !firstSearch)
            {
                args.Total = totalCount;
                args.Data = CustomerSearch;
                return;
            }
            else
            {
                customerSearchCriteria.Skip = skip;
                customerSearchCriteria.Take = take;
                var results = await CustomerService.Search(customerSearchCriteria);
                args.Total = results.TotalItems;
                args.Data = results.SearchItems;
                totalCount = results.TotalItems;
                CustomerSearch = results.SearchItems.ToList();

                // Auto-selection happens only on the first read of a search, only when there is
                // exactly one match, and only when that match is not marked IsByReference.
                if (totalCount == 1 && firstSearch && !results.SearchItems.First().IsByReference)
                {
                    await OnCustomerSelected.InvokeAsync(new CustomerSelectedEventArgs
                        { CustomerId = results.SearchItems.First().Id, CustomerName = results.SearchItems.First().FullName, BorrowerType = borrowerType });
                }
            }
        }
        // Fuzzy search
        else if (!string.IsNullOrWhiteSpace(Query))
        {
            // Same cache check as the advanced branch, keyed by lastSkip and lastTake instead of
            // the criteria.
            if (lastSkip == skip &&
                lastTake == take &&
                !firstSearch)
            {
                args.Total = totalCount;
                args.Data = CustomerSearch;
            }
            else
            {
                lastSkip = skip;
                lastTake = take;
                var results = await CustomerService.FuzzySearch(Query, skip, take);
                args.Total = results.TotalItems;
                args.Data = results.SearchItems;
                totalCount = results.TotalItems;
                CustomerSearch = results.SearchItems.ToList();

                if (totalCount == 1 && firstSearch && firstSearch && !results.SearchItems.First().IsByReference)
                {
                    await OnCustomerSelected.InvokeAsync(new CustomerSelectedEventArgs
                        { CustomerId = results.SearchItems.First().Id, CustomerName = results.SearchItems.First().FullName, BorrowerType = borrowerType });
                }
            }
        }
        else
        {
            Console.WriteLine("Could not find advanced search criteria or fuzzy search query.");
        }
        // Cleared after every read, including the branch that finds no criteria, so later page
        // changes use the cache check.
        firstSearch = false;
    }

    private void OnAdvancedSearchClick()
    {
        showAdvancedSearch = true;
    }


    /// <summary>
    /// Rebinding makes the grid read again with its new page size; the different take misses the
    /// cache and triggers a fetch.
    /// </summary>
    private Task OnSearchGridPageSizeChanged(int newPageSize)
    {
        CustomerSearchGrid.Rebind();
        pageSize = newPageSize;
        return Task.CompletedTask;
    }

    private void OnCustomFieldSearchGroupChanged(CustomFieldCategory value)
    {
        selectedCustomFieldSearchGroup = value;

        UpdateCustomFieldSelections();
    }

    /// <summary>
    /// Rebuilds the field dropdown for the current category and leaves out fields that already have
    /// a display row, so each field can be added once until it is deleted. Labels are localized
    /// from FieldName.
    /// </summary>
    private void UpdateCustomFieldSelections()
    {
        customFieldsInGroup.Clear();

        customFieldsInGroup = customFieldsForSearch.Where(x => x.CustomFieldCategory == selectedCustomFieldSearchGroup)
            .Where(x => !customFieldSearchDisplayItems.Select(a => a.CustomFieldId).Contains(x.CustomFieldId))
            .Select(x => new KeyValuePair<uint, string>(x.CustomFieldId, Lang[x.FieldName])).ToDictionary();

        StateHasChanged();
    }

    /// <summary>
    /// selectedCustomField becomes null when no searchable field has the given id, as with the 0
    /// passed by ClearCustomSearch.
    /// </summary>
    private void OnCustomFieldSelectionChanged(uint value)
    {
        selectedCustomField = customFieldsForSearch.Where(x => x.CustomFieldId == value).FirstOrDefault();
        selectedCustomFieldId = value;
    }

    /// <summary>
    /// Builds one criterion from the selected category, the field id and the input that matches the
    /// field's type. Each branch resets the input it used. The criterion and its display row are
    /// then added together, and ClearCustomSearch resets the selectors and drops the added field
    /// from the dropdown.
    /// </summary>
    private void OnAddCustomField()
    {
        CustomerSearchCustomFieldCriteria customerSearchCustomFieldCriteria = new()
        {
            Category = selectedCustomFieldSearchGroup,
            CustomFieldId = selectedCustomFieldId
        };
        string displayText = string.Empty;

        switch (selectedCustomField.CustomFieldType)
        {
            // List fields search on the item's text rather than its id; a missing selection gives
            // a null criterion and empty display text.
            case Zenlaria.Lms.Api.Enumeration.CustomFieldType.List:
            case Zenlaria.Lms.Api.Enumeration.CustomFieldType.ObjectList:
                customerSearchCustomFieldCriteria.StringSearchCriteria = GetListItemTextFromId(selectedCustomFieldId, selectedCustomFieldDropdown);
                displayText = customerSearchCustomFieldCriteria.StringSearchCriteria ?? string.Empty;
                selectedCustomFieldDropdown = null;
                break;
            case Zenlaria.Lms.Api.Enumeration.CustomFieldType.Lookup:
                // Lookup fields send the lookup code to the server but show the lookup's value
                // text in the display grid.
                customerSearchCustomFieldCriteria.StringSearchCriteria = GetLookupCodeFromId(selectedCustomFieldId, selectedCustomFieldDropdown);
                displayText = GetLookingTextFromId(selectedCustomFieldId, selectedCustomFieldDropdown) ?? string.Empty;
                selectedCustomFieldDropdown = null;
                break;
            case Zenlaria.Lms.Api.Enumeration.CustomFieldType.Date:
                customerSearchCustomFieldCriteria.DateTimeSearchCriteria = selectedCustomFieldDate;
                displayText = selectedCustomFieldDate?.ToShortDateString() ?? string.Empty;
                selectedCustomFieldDate = null;
                break;
            // Numeric input such as "12.50" becomes DecimalSearchCriteria 12.50. Text that
            // decimal.TryParse cannot read under the current culture, such as "abc ", is sent
            // trimmed as a string criterion, "abc".
            case Zenlaria.Lms.Api.Enumeration.CustomFieldType.Amount:
                if (selectedCustomFieldText is not null)
                {
                    if (decimal.TryParse(selectedCustomFieldText, out var decVal))
                    {
                        customerSearchCustomFieldCriteria.DecimalSearchCriteria = decVal;
                        displayText = decVal.ToString();
                    }
                    else
                    {
                        customerSearchCustomFieldCriteria.StringSearchCriteria = selectedCustomFieldText.Trim();
                        displayText = customerSearchCustomFieldCriteria.StringSearchCriteria;
                    }

                    selectedCustomFieldText = null;
                }
                break;
            default:
                // When no text was entered, the criterion is still added, with no value set and an
                // empty display text.
                if (selectedCustomFieldText is not null)
                {
                    customerSearchCustomFieldCriteria.StringSearchCriteria = selectedCustomFieldText.Trim();
                    displayText = customerSearchCustomFieldCriteria.StringSearchCriteria;
                    selectedCustomFieldText = null;
                }
                break;
        }

        customerSearchCriteria.CustomFieldSearchCriteria.Add(customerSearchCustomFieldCriteria);
        customFieldSearchDisplayItems.Add(new GridDisplayItem(customerSearchCustomFieldCriteria.CustomFieldId,
                                                              Lang[selectedCustomField.CustomFieldCategory.GetDescription()],
                                                              Lang[selectedCustomField.FieldName], displayText));
        StateHasChanged();

        if (CustomerSearchCustomFieldsGrid is not null)
        {
            CustomerSearchCustomFieldsGrid.Rebind();
        }

        ClearCustomSearch();
    }

    /// <summary>
    /// Returns null for a null selection without touching any state. Otherwise it stores the id in
    /// the field's uint slot, since the indexer adds the key if it is missing, and returns the text
    /// of the ListItems entry whose Key matches. It also returns null when the field or the item is
    /// not found.
    /// </summary>
    private string? GetListItemTextFromId(uint customFieldId, uint? value)
    {
        if (value is null)
            return null;

        customFieldUintValues[customFieldId] = value;

        var customField = customFieldsForSearch.Where(cfs => cfs.CustomFieldId == customFieldId).FirstOrDefault();
        var text = customField?.ListItems?.Where(li => li.Key == value).FirstOrDefault();

        return text?.Value;
    }

    /// <summary>
    /// Mirrors GetLookupCodeFromId but returns the lookup's Value for display. Both are called for
    /// Lookup fields, so the uint slot is written twice with the same id.
    /// </summary>
    private string? GetLookingTextFromId(uint customFieldId, uint? value)
    {
        if (value is null)
            return null;

        customFieldUintValues[customFieldId] = value;

        var customField = customFieldsForSearch.Where(cfs => cfs.CustomFieldId == customFieldId).FirstOrDefault();
        var text = customField?.LookupValues?.Where(li => li.Id == value).FirstOrDefault();

        return text?.Value;
    }

    /// <summary>
    /// Returns the LookupCode of the matching lookup entry, which is the value sent as the search
    /// criterion; null when the selection, field or entry is missing.
    /// </summary>
    private string? GetLookupCodeFromId(uint customFieldId, uint? value)
    {
        if (value is null)
            return null;

        customFieldUintValues[customFieldId] = value;

        var customField = customFieldsForSearch.Where(cfs => cfs.CustomFieldId == customFieldId).FirstOrDefault();
        var text = customField?.LookupValues?.Where(li => li.Id == value).FirstOrDefault();

        return text?.LookupCode;
    }

    /// <summary>
    /// RemoveAll drops every criterion with the row's field id, then the row itself is removed.
    /// Refreshing the selections afterwards makes the deleted field available in the dropdown
    /// again.
    /// </summary>
    private void OnDeleteCustomField(GridCommandEventArgs args)
    {
        if (args.Item is GridDisplayItem item)
        {
            customerSearchCriteria.CustomFieldSearchCriteria.RemoveAll(x => x.CustomFieldId == item.CustomFieldId);
            customFieldSearchDisplayItems.Remove(item);
        }

        if (CustomerSearchCustomFieldsGrid is not null)
        {
            CustomerSearchCustomFieldsGrid.Rebind();
        }

        // Fix the available custom fields in the "Add another custom field"
        UpdateCustomFieldSelections();
        StateHasChanged();
    }
}
