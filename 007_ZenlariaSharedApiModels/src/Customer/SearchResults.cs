using System;
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// Container for transfer of search results
/// <list type="bullet">
/// <item>Total Items: Reports total number of total results</item>
/// <item>Search Items: List of CustomerFuzzySearches</item>
/// <item>Search GuidId: Current search unqiue identifier</item>
/// </list>
/// </summary>
public class SearchResults
{
    /// <summary>
    /// Container for transfer of search results
    /// <list type="bullet">
    /// <item>Total Items: Reports total number of total results</item>
    /// <item>Search Items: List of CustomerFuzzySearches</item>
    /// <item>Search GuidId: Current search unqiue identifier</item>
    /// </list>
    /// </summary>
    /// <param name="totalItems">Total results of search</param>
    /// <param name="searchItems">Result items</param>
    /// <param name="searchGuid">Id of search</param>
    public SearchResults(int totalItems, List<CustomerFuzzySearch> searchItems, Guid searchGuid)
    {
        // TotalItems is taken as given and not checked against SearchItems.Count, so it can report
        // more results than the list holds, for example 250 total with 25 items in a page.
        TotalItems = totalItems;
        // The list is stored as passed, not copied, so a null list stays null and later changes by
        // the caller show through SearchItems.
        SearchItems = searchItems;
        SearchGuid = searchGuid;
    }

    /// <summary>
    /// Reports total number of total results
    /// </summary>
    public int TotalItems { get; }

    /// <summary>
    /// List of CustomerFuzzySearch
    /// </summary>
    public List<CustomerFuzzySearch> SearchItems { get; }

    /// <summary>
    /// Current search unique identifier
    /// </summary>
    public Guid SearchGuid { get; set; }
}
