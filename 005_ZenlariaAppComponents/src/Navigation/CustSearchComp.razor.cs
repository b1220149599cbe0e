/*
 * Customer search panel for navigation: it collects CustomerSearch fields, turns them into a query
 * string for the parent through CustomerQueryChanged, and toggles or closes itself through Hidden
 * while telling the parent panel what to do through PanelHiddenChanged.
 */
using Zenlaria.App.Components.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Navigation;
public partial class CustSearchComp : ComponentBase
{
    #region Injection
    [Inject]
    private IStringLocalizer<Lang> lang { get; set; }
    #endregion

    #region Parameters
    [CascadingParameter]
    protected string Url { get; set; }
    [Parameter]
    public EventCallback<string> UrlChanged { get; set; }
    [Parameter]
    public EventCallback<string> CustomerQueryChanged { get; set; }
    [Parameter]
    public string PanelHidden { get; set; }
    [Parameter]
    public EventCallback<string> PanelHiddenChanged { get; set; }
    [Parameter]
    public string Hidden { get; set; }
    #endregion

    public CustomerSearch cs = new CustomerSearch();
    private void HideShow()
    {
        // Only an empty string counts as shown; null or any other value takes the else branch and
        // shows the search.
        if (Hidden == "")
        {
            Hidden = "hidden";
            // The panel value sent is the opposite of this component's new state.
            PanelHiddenChanged.InvokeAsync("");
        }
        else
        {
            Hidden = "";
            PanelHiddenChanged.InvokeAsync("hidden");
        }
    }

    private void HandleValidSubmit()
    {
        // Null fields become empty values, for example "n=&p=".
        var query = $"s=1&n={cs.Name}&p={cs.Phone}&lid={cs.LoanId}&cid={cs.CustId}&vin={cs.VIN}&csn={cs.CaseNum}&src=nav";
        // Reset before notifying so the form reopens empty.
        cs = new CustomerSearch();
        CustomerQueryChanged.InvokeAsync(query);
        Hidden = "hidden";
        // Submitting and navigating both send "close" rather than a visibility value.
        PanelHiddenChanged.InvokeAsync("close");
    }

    private void ChangeUrl(string url)
    {
        UrlChanged.InvokeAsync(url);
        Hidden = "hidden";
        PanelHiddenChanged.InvokeAsync("close");
    }
}
