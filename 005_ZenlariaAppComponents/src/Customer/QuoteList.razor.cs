/*
 * Shows a customer's quotes and links to their quote and loan pages. On initialization it fetches
 * the quotes through the customer service and builds lists that pair each quote id, and each
 * nonzero loan id, with a path whose query string the service encodes. A grid edit command builds
 * a new-loan link for the chosen quote and opens it in a new browser tab.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Shared.Api;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Customer;
public partial class QuoteList
{
    [Inject]
    public IStringLocalizer<Lang> Lang { get; set; }
    
    [Inject]
    public ICustomerService CustomerService { get; set; }
    
    [Inject]
    IJSRuntime JS { get; set; }

    [Parameter]
    public CustomerModel Customer { get; set; }

    private bool loading = true;
    private bool showEdit;
    
    IEnumerable<Quote> quotes;
    /// <summary>
    /// Each entry pairs a quote id with its quote page path, and every LoadQuotes call replaces the
    /// list.
    /// </summary>
    List<(uint, string)> quoteUrls;
    List<(uint, string)> quoteEditUrls;
    List<(uint, string)> loanUrls;
    
    protected override async Task OnInitializedAsync()
    {
        await LoadQuotes();
        await base.OnInitializedAsync();
    }

    async Task LoadQuotes()
    {
        loading = true;

        quotes = await CustomerService.GetQuotes(Customer.CompanyId, Customer.Id);
        
        quoteUrls = new List<(uint, string)>();
        quoteEditUrls = new List<(uint, string)>();
        loanUrls = new List<(uint, string)>();

        foreach (var quote in quotes)
        {
            quoteUrls.Add((quote.QuoteId, $"classic/loan/quote?{await CustomerService.EncodeString($"qid={quote.QuoteId}")}"));
            // A LoanId of 0 means the quote has no loan link, so loanUrls can hold fewer entries
            // than quotes.
            if (quote.LoanId != 0)
            {
                loanUrls.Add((quote.LoanId, $"classic/loan/action?{await CustomerService.EncodeString($"hid={quote.LoanId}")}"));
            }
        }
        
        loading = false;
    }

    async Task OnEdit(GridCommandEventArgs args)
    {
        Quote quote = (Quote)args.Item;

        string url = $"classic/loan/new?{await CustomerService.EncodeString($"cid={quote.CustomerId}&quote=1&qid={quote.QuoteId}")}";
        
        // "open" resolves to window.open, and the "_blank" target opens the page in a new tab.
        await JS.InvokeVoidAsync("open", url, "_blank");
    }
}
