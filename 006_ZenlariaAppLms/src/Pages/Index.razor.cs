/*
 * Hosts the classic LMS in an iframe for the root route and for /classic/{*IframeUrl}. Each
 * parameter pass sends unauthenticated users to /login. For signed-in users it builds Layout.Url
 * from the related classic LMS address, the route tail and the query string, or falls back to a
 * default page chosen by user type and group. Static delegates, refreshed on every pass, let
 * JavaScript call into the most recent instance to load the recent-customer cookie into the layout
 * or to navigate to a URL the script supplies. When the frame loads it is revealed, and a framed
 * logon page sends the user back to login.
 */
using System;
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Lms.Core;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Zenlaria.Shared.Api.Models.ResourceFiles;
using System.Linq;
using System.Text;
using System.Text.Json;
using Zenlaria.App.Lms.Shared;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.JSInterop;
using Zenlaria.App.Lms.Models;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Models;
using System.Net.Http;
using Microsoft.Extensions.Configuration;

namespace Zenlaria.App.Lms.Pages
{
    [Route("/")]
    [Route("/classic/{*IframeUrl}")]
    public partial class Index : ComponentBase
    {
        private DotNetObjectReference<Index> dotNetHelper;
        /// <summary>
        /// These are static, so every Index instance shares them; the last instance to run
        /// OnParametersSetAsync is the one JavaScript reaches.
        /// </summary>
        private static Func<Task> GetRecentCustomerCookieAction;
        private static Func<Task> NavigateFromLegacyAction;
        [Inject] private HttpClient Http { get; set; }
        [Inject] private IJSRuntime js { get; set; }
        [Inject] private SessionContext sessionContext { get; set; }
        [Inject] private NavigationManager navigationManager { get; set; }

        [Inject] private IUserService UserService { get; set; }
        [CascadingParameter] public MainLayout Layout { get; set; }
        [Parameter] public string IframeUrl { get; set; }
        
        private bool isLoading = true;

        /// <summary>
        /// Starts with the hideMe class and switches to showMe in OnIFrameLoad once the frame has
        /// loaded.
        /// </summary>
        private string frameClass = "lms-iframe hideMe";
        
        
        protected override async Task OnParametersSetAsync()
        {
            Layout.IsBlazorPage = false;
            if (!sessionContext.IsAuthenticated)
            {
                navigationManager.NavigateTo("/login");
            }

            else
            {
                if (IframeUrl is not null)
                {
                    // Report and EmailComm pages hide the wrapper. The flag is only set here and
                    // never cleared.
                    if (IframeUrl.Contains("reports/") || IframeUrl.Contains("EmailComm"))
                    {
                        Layout.HideOmniaWrapper = true;
                    }
                }

                GetRecentCustomerCookieAction = GetRecentCustCookie;
                NavigateFromLegacyAction = NavigateFromLegacy;

                // The URL is rebuilt only when the layout has none yet or a route tail was
                // captured, so returning to / keeps the page already in the frame.
                if (string.IsNullOrEmpty(Layout.Url) || !string.IsNullOrWhiteSpace(IframeUrl))
                {
                    var currentUri = navigationManager.Uri;
                    var uri = navigationManager.ToAbsoluteUri(currentUri);

                    // The address relative to the base is empty only for the bare root; a query
                    // string alone, such as "?a=1", also makes it non-empty.
                    if ((navigationManager.Uri.Replace(navigationManager.BaseUri, "") != ""))
                    {
                        if (IframeUrl is not null)
                        {
                            // Addresses that already end in a page or handler keep their form.
                            // Other tails get ".aspx" added; for example, "loans/edit" with ?id=5
                            // becomes ClassicLmsUrl/loans/edit.aspx?id=5.
                            if (IframeUrl.Contains(".aspx") || IframeUrl.Contains(".ashx"))
                            {
                                Layout.Url = sessionContext.RelatedProducts.ClassicLmsUrl + "/" + IframeUrl + uri.Query;
                            }
                            else
                            {
                                Layout.Url = sessionContext.RelatedProducts.ClassicLmsUrl + "/" + IframeUrl + ".aspx" + uri.Query;
                            }
                        }
                        else
                        {
                            // Used when there is something past the base but no captured tail. An
                            // empty default here leaves a trailing slash, unlike the root branch
                            // below.
                            Layout.Url = sessionContext.RelatedProducts.ClassicLmsUrl + "/" + await GetDefaultLmsURL();
                        }
                    }
                    else
                    {
                        var url = await GetDefaultLmsURL();
                        // The slash is added only for a non-empty default, so a user with no
                        // default page gets exactly the classic LMS address.
                        if (url != string.Empty)
                            url = $"/{url}";

                        Layout.Url = sessionContext.RelatedProducts.ClassicLmsUrl + url;
                    }

                    // Parameters that a route doesn't supply are not reset. Without this, a tail
                    // left over from a /classic/ visit would force a rebuild after moving to /.
                    IframeUrl = null;
                }

                if ((Layout.CompanyMessages?.Count ?? 0) > 0)
                    await js.InvokeVoidAsync("setCompanyMessageTopBar");
            }
        }

        /// <summary>
        /// Entry points for JavaScript; each does nothing until some instance has set its delegate
        /// in OnParametersSetAsync.
        /// </summary>
        [JSInvokable]
        public static async Task GetRecentCustCookieValue()
        {
            if (GetRecentCustomerCookieAction != null)
            {
                await GetRecentCustomerCookieAction.Invoke();
            }
        }

        [JSInvokable]
        public static async Task NavigateFromLegacyJs()
        {
            if (NavigateFromLegacyAction != null)
            {
                await NavigateFromLegacyAction.Invoke();
            }
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                dotNetHelper = DotNetObjectReference.Create(this);
            }

            await base.OnAfterRenderAsync(firstRender);
        }

        /// <summary>
        /// Returns a classic LMS path relative to its base: an empty string for no user or no
        /// match, otherwise a default page.
        /// </summary>
        private async Task<string> GetDefaultLmsURL()
        {
            var user = await UserService.GetUser();

            if (user is null)
                return string.Empty;

            // Only these six user types have a fixed page; every other type goes on to the group
            // check below.
            switch (user.UserType)
            {
                case Zenlaria.Lms.Api.Enumeration.UserType.Affiliate:
                case Zenlaria.Lms.Api.Enumeration.UserType.Distributor:
                    return "inet/default.aspx";

                case Zenlaria.Lms.Api.Enumeration.UserType.CsrCcDirect:
                case Zenlaria.Lms.Api.Enumeration.UserType.TsrCcDirect:
                    return "cc/default.aspx";

                case Zenlaria.Lms.Api.Enumeration.UserType.LoanFinder:
                    return "lf/default.aspx";

                case Zenlaria.Lms.Api.Enumeration.UserType.AutopayAdmin:
                    return "autopay/default.aspx";
            }

            var groups = await UserService.GetUserGroups(false);
            // A user in the "cust_read_only" group goes to the customer area; anyone else gets the
            // empty default, which is the classic LMS root.
            if (groups.Any(x => x.Name == "cust_read_only"))
            {
                return "customer/default.aspx";
            }
            else
            {
                return string.Empty;
            }
        }

        public async Task GetRecentCustCookie()
        {
            if (Layout.User != null)
            {
                // For example, company 7, user 12 and store 3 give "recentCustomer " plus the
                // Base64 of "cid:7 uid:12 sid:3", with the '=' padding removed by the next line.
                var cookieName = "recentCustomer " + Convert.ToBase64String(Encoding.UTF8.GetBytes($"cid:{Layout.User.CompanyId} uid:{Layout.User.UserId} sid:{Layout.User.StoreId}"));
                cookieName = cookieName.Replace("=", "");
                var cookie = await js.InvokeAsync<string>("getCookie", cookieName);
                if (!string.IsNullOrWhiteSpace(cookie))
                {
                    // The cookie holds Base64 of UTF-8 JSON for a list of recent customers.
                    // Convert.FromBase64String and JsonSerializer throw on malformed input, and
                    // the exception goes back to the caller.
                    var recentCustomers = JsonSerializer.Deserialize<List<RecentCustomer>>(Encoding.UTF8.GetString(Convert.FromBase64String(cookie)));
                    if (recentCustomers != null)
                    {
                        Layout.ChangeRecentCustomers(recentCustomers);
                    }
                }
            }
        }

        private async Task NavigateFromLegacy()
        {
            // The script supplies the target URL, which is opened without a forced load.
            var url = await js.InvokeAsync<string>("getLegacyUrl");
            navigationManager.NavigateTo(url);
        }


        private void OnIFrameLoad()
        {
            // The check reads Layout.Url, not the frame's current page. After the redirect the
            // frame is still marked as shown.
            if (Layout.Url.Contains("logon.aspx"))
            {
                navigationManager.NavigateTo("/login/true");
            }

            frameClass = "lms-iframe showMe";
            isLoading = false;
        }

    }
}
