/*
 * Renders the page frame for signed-in users and sends everyone else to the login route, keeping
 * their current path and query. On initialization it loads the user, navigation menu and company
 * messages through IUserService, fetching each one only when the service has none cached. It then
 * sets display so the frame renders. After that first full render, OnAfterRenderAsync connects an
 * ActivityWatcher, the SessionExtender and the logout-warning dialog. Their events then either
 * extend the session, reload a hidden heartbeat iframe or redirect to login. Child pages receive
 * this instance as a cascading value to drive the loader and recent customers, and the menu and
 * top bar request navigation through ChangeUrl and the two query handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Flurl;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Telerik.Blazor.Components;
using Zenlaria.App.Components;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.ServiceLock;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Lms.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.User;
using Microsoft.Extensions.Localization;

using System.Globalization;
using System.Runtime.CompilerServices;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Zenlaria.Shared.Api.Models.System;
using Url = Flurl.Url;

namespace Zenlaria.App.Lms.Shared;

/// <summary>
/// Layout whose Body (the routed page) is placed inside an ErrorBoundary and a
/// TelerikRootComponent, with this instance and SessionId cascaded down to it.
/// </summary>
public class MainLayout : LayoutComponentBase
{
    [Inject] private IStringLocalizer<Lang> Localizer { get; set; }
    [Inject] private SessionContext SessionContext { get; set; }
    [Inject] private NavigationManager NavigationManager { get; set; }
    [Inject] private ProfileProvider ProfileProvider { get; set; }
    [Inject] private CustomerProvider CustomerProvider { get; set; }

    [Inject] private IJSRuntime JSRuntime { get; set; }

    [Inject] private IUserService UserService { get; set; }

    [Inject] private SessionExtender SessionExtender { get; set; }

    [Inject] private ServiceResourceLocker ServiceResourceLocker { get; set; }

    /// <summary>
    /// Text shown in the full-screen overlay while loadingMessage is true; HideLoadingMessage
    /// leaves it in place, and it is overwritten on the next show.
    /// </summary>
    private string loadingMessageText = string.Empty;
    /// <summary>
    /// Starts as an empty instance and is replaced by the service's user once initialization
    /// finishes.
    /// </summary>
    public User User { get; set; } = new User();
    private List<DrawerItem> menu = new List<DrawerItem>();
    /// <summary>
    /// Replaced as a whole by ChangeRecentCustomers and passed to TopBarComp on each render.
    /// </summary>
    private List<RecentCustomer> recentCustomers = new List<RecentCustomer>();

    public List<CompanyMessage> CompanyMessages { get; set; } = new List<CompanyMessage>();
    /// <summary>
    /// Last navigation target; the query handlers set it first to empty and then to a classic LMS
    /// address ending in embedded=1.
    /// </summary>
    public string Url { get; set; } = string.Empty;

    /// <summary>
    /// Set in the unauthenticated branch and by ReloadHeartbeatIFrame; the rendered iframe builds
    /// its src from SessionContext on its own.
    /// </summary>
    string HeartbeatUrl { get; set; } = string.Empty;

    /// <summary>
    /// When true, a semi-transparent overlay with a spinner is drawn over the body container in
    /// both layout variants.
    /// </summary>
    public bool Loading { get; set; }

    /// <summary>
    /// When true, the grid with navigation, top bar and footer is dropped and only the body
    /// container is rendered.
    /// </summary>
    public bool HideOmniaWrapper { get; set; }

    /// <summary>
    /// Gates the in-app navigation in ChangeCustomerQuery and ChangeReportQuery; defaults to true.
    /// </summary>
    public bool IsBlazorPage { get; set; } = true;

    private string Query { get; set; }

    /// <summary>
    /// Empty rather than null so the cascading value and the footer always receive a string; filled
    /// from SessionContext for authenticated users.
    /// </summary>
    private string SessionId { get; set; } = string.Empty;

    /// <summary>
    /// Public so pages holding the cascaded MainLayout can show the overlay; StateHasChanged is
    /// needed because a call from another component does not re-render this one.
    /// </summary>
    public void ShowLoader()
    {
        Loading = true;
        StateHasChanged();

    }
    public void ClearLoader()
    {
        Loading = false;
        StateHasChanged();
    }


    /// <summary>
    /// Stores the caller's list reference, not a copy, and re-renders so the top bar shows it.
    /// </summary>
    public void ChangeRecentCustomers(List<RecentCustomer> recentCustomers)
    {
        this.recentCustomers = recentCustomers;
        StateHasChanged();
    }

    /// <summary>
    /// Stays false until the user data is loaded; until then only the heartbeat iframe, the
    /// loading-message overlay, the warning dialog and the script are rendered.
    /// </summary>
    bool display = false;
    /// <summary>
    /// As an async void override it returns to the framework at the first await, so the first
    /// render happens with display false and the rest of this method finishes later.
    /// </summary>
    protected override async void OnInitialized()
    {
        if (!SessionContext.IsAuthenticated)
        {
            var startingUri = NavigationManager.Uri;
            var parsedUri = NavigationManager.ToAbsoluteUri(startingUri).PathAndQuery;
            // Keeps the return location; a visitor on /reports?x=1 is sent to
            // /login/true/reports?x=1.
            NavigationManager.NavigateTo($"/login/true" + parsedUri);
            if (SessionContext?.RelatedProducts.ApplicationUrl != null)
                HeartbeatUrl = SessionContext.RelatedProducts.ClassicLmsUrl.AppendPathSegment("util/heartbeat.ashx");
        }
        else
        {
            // Falls back to an empty string when the session has no id.
            SessionId = SessionContext.SessionId ?? string.Empty;
            // Captured so the menu is rebuilt after a language change, see the comparison below.
            string cultureName = CultureInfo.CurrentCulture.Name;

            // The user is fetched from the API with the session's key and token only when the
            // service has none cached.
            if (await UserService.GetUser() == null)
            {
                await UserService.SetUser(SessionContext.RelatedProducts.ApiUrl, SessionContext.ApiKey, SessionContext.AuthenticationToken);
            }

            // Rebuilt when missing or when the culture differs, e.g. session culture "en-US" with
            // current culture "de-DE" calls SetNavMenu("de-DE").
            if ((await UserService.GetNavMenu() == null) || cultureName != SessionContext.CultureName)
            {
                await UserService.SetNavMenu(cultureName);
            }

            if ((await UserService.GetCompanyMessages() == null))
            {
                await UserService.SetCompanyMessages();
            }
            // Read back from the service after the set calls, so the layout shows whatever the
            // service now holds.
            User = await UserService.GetUser();
            this.menu = await UserService.GetNavMenu();
            CompanyMessages = await UserService.GetCompanyMessages();
            display = true;
            // Needed because the continuation of this async void method is not followed by a
            // render from the framework.
            StateHasChanged();
        }
        // Subscribed in both branches, after the awaits in the authenticated one; expiry redirects
        // to login like SessionExpired below.
        SessionContext.OnSessionExpired += SessionExpired;
    }
    /// <summary>
    /// Clears any error state left by a previous page when the layout receives new parameters;
    /// errorBoundary is null until it has been rendered once.
    /// </summary>
    protected override void OnParametersSet()
    {
        errorBoundary?.Recover();
    }

    /// <summary>
    /// Created once in OnAfterRenderAsync and shared with SessionExtender and
    /// ServiceResourceLocker.
    /// </summary>
    ActivityWatcher activityWatcher;

    /// <summary>
    /// Captured from the #page div, which exists only while display is true, so the watcher setup
    /// waits for display.
    /// </summary>
    ElementReference pageElement;
    ErrorBoundary? errorBoundary;

    /// <summary>
    /// Makes the setup block run once, on the first render after display turns true, which is
    /// usually not the render where firstRender is true.
    /// </summary>
    private bool displayRendered = false;

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (display && !displayRendered)
        {
            displayRendered = true;
            // The top-bar script is called only when at least one company message exists.
            if (CompanyMessages != null && CompanyMessages.Count() > 0)
            {
                await JSRuntime.InvokeVoidAsync("setCompanyMessageTopBar");

            }
            activityWatcher = new ActivityWatcher(JSRuntime);
            await activityWatcher.AttachWatcher(pageElement, "watchActivity");

            // Session extension runs only when the session carries an authentication token;
            // expiration and the watcher drive its timing.
            if (SessionExtender != null && !String.IsNullOrEmpty(SessionContext.AuthenticationToken))
            {
                SessionExtender.Init(SessionContext.AuthenticationExpiration, activityWatcher);
                SessionExtender.OnSessionHasExtended += ReloadHeartbeatIFrame;
                SessionExtender.OnWarning += OnSessionTimeoutWarning;
            }

            // The dialog reference is filled by the component reference capture during render, so
            // it is checked before subscribing.
            if (logoutWarningDialog != null)
            {
                logoutWarningDialog.OnContinueSession += OnWarningContinueSession;
                logoutWarningDialog.OnLogout += OnWarningLogout;
                logoutWarningDialog.OnTimedOut += OnWarningTimeout;
            }

            await activityWatcher.AttachWatcher(pageElement, "watchActivity");

            // The resource locker observes the same activity watcher as the session extender.
            ServiceResourceLocker.AttachWatcher(activityWatcher);
        }
        await base.OnAfterRenderAsync(firstRender);
    }



    /// <summary>
    /// Runs when the dialog countdown ends without a choice; the session continues if a newer token
    /// is found, otherwise the user is sent to login.
    /// </summary>
    private async void OnWarningTimeout(object? sender, EventArgs e)
    {
        // Reset first so a later warning can open the dialog again.
        warningActive = false;
        if (await SessionExtender.CheckForNewAuthToken())
        {
            Console.WriteLine("New Auth Token found, extending session.");
            ReloadHeartbeatIFrame(sender, e);
        }
        else
        {
            SessionExpired(sender, e);
        }
    }

    /// <summary>
    /// Uses the same redirect as expiry, so the current path is kept for after login.
    /// </summary>
    private void OnWarningLogout(object? sender, EventArgs e)
    {
        warningActive = false;
        SessionExpired(sender, e);
    }

    /// <summary>
    /// The user chose to stay; the extender renews the session and may later raise
    /// OnSessionHasExtended, which reloads the heartbeat.
    /// </summary>
    private async void OnWarningContinueSession(object? sender, EventArgs e)
    {
        warningActive = false;
        await SessionExtender.ExtendSession();
    }

    /// <summary>
    /// InvokeAsync is used because extender and dialog events may arrive outside the renderer's
    /// context; doHeartbeat (defined in the script below) then reloads the iframe.
    /// </summary>
    private async void ReloadHeartbeatIFrame(object? sender, EventArgs args)
    {
        HeartbeatUrl = SessionContext.RelatedProducts.ClassicLmsUrl.AppendPathSegment("util/heartbeat.ashx");
        Console.WriteLine("Reloading Heartbeat IFrame: " + HeartbeatUrl);
        await InvokeAsync(StateHasChanged);

        await JSRuntime.InvokeVoidAsync("doHeartbeat");
    }

    /// <summary>
    /// Prevents restarting the dialog timer while a warning is already shown; all three dialog
    /// handlers reset it.
    /// </summary>
    private bool warningActive = false;
    private void OnSessionTimeoutWarning(object sender, EventArgs args)
    {
        if (!warningActive)
        {
            logoutWarningDialog.StartTimer(30);
            warningActive = true;
        }
    }

    /// <summary>
    /// Sends the user to login with the current path and query appended, as in the unauthenticated
    /// branch of OnInitialized.
    /// </summary>
    private void SessionExpired(object? sender, EventArgs args)
    {
        Console.WriteLine("Session Expired");
        var startingUri = NavigationManager.Uri;
        var parsedUri = NavigationManager.ToAbsoluteUri(startingUri).PathAndQuery;
        NavigationManager.NavigateTo($"/login/true" + parsedUri);
    }

    /// <summary>
    /// "logout" goes to login without a return path; a value containing ".aspx" such as
    /// "admin/users.aspx" goes to "/classic/admin/users"; blank values cause no navigation.
    /// </summary>
    private void ChangeUrl(string value)
    {
        StateHasChanged();
        Url = value;
        if (Url == "logout")
        {
            NavigationManager.NavigateTo($"/login/true");
        }
        else if (Url.Contains(".aspx"))
        {
            Loading = true;
            NavigationManager.NavigateTo("/classic/" + Url.Replace(".aspx", string.Empty));
        }
        else if (!String.IsNullOrWhiteSpace(Url))
        {
            // The base URI is replaced with "/", so a page at base + "courses" gives "/courses"
            // for the comparison.
            string currentBlazorPage = NavigationManager.Uri.Replace(NavigationManager.BaseUri, "/");


            // Navigating to the page already shown produces no new page load, so the loader is
            // cleared here.
            if (currentBlazorPage == Url)
            {
                Loading = false;
                StateHasChanged();
            }

            NavigationManager.NavigateTo(Url);
        }
    }

    /// <summary>
    /// Encodes the search value, optionally navigates in-app, then points Url at the classic
    /// customer page; the empty value and render in between give two consecutive renders two
    /// different values, even for a repeated query.
    /// </summary>
    private async Task ChangeCustomerQuery(string value)
    {
        Loading = true;
        string queryString = await CustomerProvider.EncodeString(value, default);
        if (IsBlazorPage) NavigationManager.NavigateTo($"/customer/default?{queryString}");

        Url = string.Empty;
        StateHasChanged();

        // E.g. ClassicLmsUrl + "/customer/default.aspx?" + the encoded query + "&embedded=1".
        Url = SessionContext.RelatedProducts.ClassicLmsUrl + $"/customer/default.aspx?{queryString}" + "&embedded=1";
        StateHasChanged();
    }
    /// <summary>
    /// Same sequence as ChangeCustomerQuery, but for the reports page.
    /// </summary>
    private async Task ChangeReportQuery(string value)
    {
        Loading = true;
        string queryString = await CustomerProvider.EncodeString(value, default);
        if (IsBlazorPage) NavigationManager.NavigateTo($"/reports?{queryString}");

        Url = string.Empty;
        StateHasChanged();

        Url = SessionContext.RelatedProducts.ClassicLmsUrl + $"/reports.aspx?{queryString}" + "&embedded=1";
        StateHasChanged();
    }

    /// <summary>
    /// Controls the full-screen message overlay, which is rendered whether or not display is true.
    /// </summary>
    bool loadingMessage = false;
    private void ShowLoadingMessage(String message)
    {
        loadingMessage = true;
        loadingMessageText = message;
        StateHasChanged();
    }
    private void HideLoadingMessage()
    {
        loadingMessage = false;
        StateHasChanged();
    }

    /// <summary>
    /// Filled by the reference capture in BuildRenderTree and used by OnSessionTimeoutWarning and
    /// the event wiring.
    /// </summary>
    LogoutWarningDialog logoutWarningDialog;

    /// <summary>
    /// The integer arguments are Blazor sequence numbers that the diff uses to match frames between
    /// renders; each must stay unique within the method and unchanged between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (display) {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "id", "page");
            __builder.AddAttribute(2, "class", "page");
            // Gives OnAfterRenderAsync the element on which the activity watcher is attached.
            __builder.AddElementReferenceCapture(3, (__value) => {
                pageElement = __value;
            }
            );
            __builder.OpenElement(4, "main");
            if (!HideOmniaWrapper)
            {
                __builder.OpenElement(5, "div");
                // Two columns and three rows; the navigation column spans all three rows, and the
                // top bar, body and footer fill column 2.
                __builder.AddAttribute(6, "style", "display:grid; grid-template-columns: fit-content(13rem) 1fr; grid-template-rows: fit-content(3rem) 1fr 3rem; height: 100vh;");
                __builder.OpenElement(7, "div");
                __builder.AddAttribute(8, "style", "grid-column: 1; grid-row: 1 / 4; background-color: var(--color-2);");
                __builder.OpenElement(9, "div");
                __builder.AddAttribute(10, "id", "main-nav");
                __builder.AddAttribute(11, "class", "drawer-container");
                __builder.OpenComponent<MainNavComp>(12);
                __builder.AddComponentParameter(13, "User", User);
                __builder.AddComponentParameter(14, "Menu", menu);
                __builder.AddComponentParameter(15, "UrlChanged", EventCallback.Factory.Create<string>(this, ChangeUrl));
                // The 850 is passed to the component unchanged.
                __builder.AddComponentParameter(16, "WindowsSizeToCollapse", 850);
                __builder.CloseComponent();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.OpenElement(17, "div");
                __builder.AddAttribute(18, "style", "grid-column: 2; grid-row: 1;");
                // Cascades Query as an unnamed string value to the top bar.
                __builder.OpenComponent<CascadingValue<string>>(19);
                __builder.AddAttribute(20, "Value", Query);
                __builder.AddAttribute(21, "ChildContent", (RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<TopBarComp>(22);
                    __builder2.AddComponentParameter(23, "User", User);
                    __builder2.AddComponentParameter(24, "RecentCustomers", recentCustomers);
                    __builder2.AddComponentParameter(25, "UrlChanged", EventCallback.Factory.Create<string>(this, ChangeUrl));
                    __builder2.AddComponentParameter(26, "ReportQueryChanged", EventCallback.Factory.Create<string>(this, ChangeReportQuery));
                    __builder2.AddComponentParameter(27, "CustomerQueryChanged", EventCallback.Factory.Create<string>(this, ChangeCustomerQuery));
                    __builder2.AddComponentParameter(28, "WindowsSizeToCollapse", 850);
                    __builder2.AddComponentParameter(29, "CompanyMessages", CompanyMessages);
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
                __builder.CloseElement();
                __builder.OpenElement(30, "div");
                __builder.AddAttribute(31, "class", "custom-scroll content-wrapper");
                __builder.AddAttribute(32, "style", "grid-column: 2; grid-row: 2;");
                __builder.OpenElement(33, "div");
                __builder.AddAttribute(34, "class", "body-container");
                if (Loading)
                {
                    __builder.AddMarkupContent(35, "<div id=\"loader-layout\" style=\"z-index: 1000; width: calc(100% - 14.5rem); height: 100%; background-color: rgba(0,0,0,.2); position: absolute; border-radius: 4px;\"><div class=\"d-flex justify-content-center\" style=\"margin: 0 auto; width: fit-content;\"><div class=\"gradient-border-mask\" style=\"width: 5rem; height: 5rem; margin: 7rem auto 0 auto; filter: drop-shadow(2px 2px 5px #222222);\"></div></div></div>");
                }
                // Exceptions from the page inside are caught here and replaced with the Error
                // component.
                __builder.OpenComponent<ErrorBoundary>(36);
                __builder.AddAttribute(37, "ChildContent", (RenderFragment)((__builder2) => {
                    // Lets pages reach ShowLoader, ClearLoader and ChangeRecentCustomers through a
                    // cascading parameter.
                    __builder2.OpenComponent<CascadingValue<MainLayout>>(38);
                    __builder2.AddAttribute(39, "Value", this);
                    __builder2.AddAttribute(40, "ChildContent", (RenderFragment)((__builder3) => {
                        __builder3.OpenComponent<CascadingValue<string>>(41);
                        __builder3.AddAttribute(42, "Value", SessionId);
                        __builder3.AddAttribute(43, "ChildContent", (RenderFragment)((__builder4) => {
                            __builder4.OpenComponent<TelerikRootComponent>(44);
                            __builder4.AddAttribute(45, "ChildContent", (RenderFragment)((__builder5) => {
                                __builder5.AddContent(46, Body);
                            }
                            ));
                            __builder4.CloseComponent();
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    ));
                    __builder2.CloseComponent();
                }
                ));
                __builder.AddAttribute(47, "ErrorContent", (RenderFragment<Exception>)((Exception) => (__builder2) => {
                    // The error panel shows the SessionId as its correlation id, so it gets the
                    // same cascading value as the body.
                    __builder2.OpenComponent<CascadingValue<string>>(97);
                    __builder2.AddAttribute(98, "Value", SessionId);
                    __builder2.AddAttribute(99, "ChildContent", (RenderFragment)((__builder3) => {
                        __builder3.OpenComponent<Zenlaria.App.Components.Error>(48);
                        __builder3.AddComponentParameter(49, "Exception", Exception);
                        __builder3.CloseComponent();
                    }));
                    __builder2.CloseComponent();
                }
                ));
                // Only one of the two layout branches renders at a time, so both captures write
                // the same field without conflict.
                __builder.AddComponentReferenceCapture(50, (__value) => {
                    errorBoundary = (ErrorBoundary)__value;
                }
                );
                __builder.CloseComponent();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.OpenElement(51, "div");
                __builder.AddAttribute(52, "style", "grid-column: 2; grid-row: 3;");
                __builder.OpenElement(53, "div");
                __builder.AddAttribute(54, "class", "footer");
                __builder.OpenComponent<FooterComp>(55);
                // The footer receives SessionId directly as a parameter.
                __builder.AddComponentParameter(56, "SessionId", SessionId);
                __builder.AddComponentParameter(57, "User", User);
                __builder.CloseComponent();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }
            else
            {
                // Reduced layout: the same body container, loader and error boundary, without the
                // navigation, top bar or footer.
                __builder.OpenElement(58, "div");
                __builder.AddAttribute(59, "class", "body-container");
                if (Loading)
                {
                    __builder.AddMarkupContent(60, "<div id=\"loader-layout\" style=\"z-index: 1000; width: calc(100% - 14.5rem); height: 100%; background-color: rgba(0,0,0,.2); position: absolute; border-radius: 4px;\"><div class=\"d-flex justify-content-center\" style=\"margin: 0 auto; width: fit-content;\"><div class=\"gradient-border-mask\" style=\"width: 5rem; height: 5rem; margin: 7rem auto 0 auto; filter: drop-shadow(2px 2px 5px #222222);\"></div></div></div>");
                }
                __builder.OpenComponent<ErrorBoundary>(61);
                __builder.AddAttribute(62, "ChildContent", (RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<CascadingValue<MainLayout>>(63);
                    __builder2.AddAttribute(64, "Value", this);
                    __builder2.AddAttribute(65, "ChildContent", (RenderFragment)((__builder3) => {
                        __builder3.OpenComponent<CascadingValue<string>>(66);
                        __builder3.AddAttribute(67, "Value", SessionId);
                        __builder3.AddAttribute(68, "ChildContent", (RenderFragment)((__builder4) => {
                            __builder4.OpenComponent<TelerikRootComponent>(69);
                            __builder4.AddAttribute(70, "ChildContent", (RenderFragment)((__builder5) => {
                                __builder5.AddContent(71, Body);
                            }
                            ));
                            __builder4.CloseComponent();
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    ));
                    __builder2.CloseComponent();
                }
                ));
                __builder.AddAttribute(72, "ErrorContent", (RenderFragment<Exception>)((Exception) => (__builder2) => {
                    // The error panel shows the SessionId as its correlation id, so it gets the
                    // same cascading value as the body.
                    __builder2.OpenComponent<CascadingValue<string>>(100);
                    __builder2.AddAttribute(101, "Value", SessionId);
                    __builder2.AddAttribute(102, "ChildContent", (RenderFragment)((__builder3) => {
                        __builder3.OpenComponent<Zenlaria.App.Components.Error>(73);
                        __builder3.AddComponentParameter(74, "Exception", Exception);
                        __builder3.CloseComponent();
                    }));
                    __builder2.CloseComponent();
                }
                ));
                __builder.AddComponentReferenceCapture(75, (__value) => {
                    errorBoundary = (ErrorBoundary)__value;
                }
                );
                __builder.CloseComponent();
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
        }
        // Always rendered as a 1x1 frame, even before display is set; src is empty when
        // SessionContext or RelatedProducts is null.
        __builder.OpenElement(76, "iframe");
        __builder.AddAttribute(77, "src", (string)(SessionContext?.RelatedProducts?.ClassicLmsUrl.AppendPathSegment("util/heartbeat.ashx") ?? string.Empty));
        __builder.AddAttribute(78, "id", "heartbeatFrame");
        __builder.AddAttribute(79, "frameborder", "0");
        __builder.AddAttribute(80, "scrolling", "no");
        __builder.AddAttribute(81, "height", "1");
        __builder.AddAttribute(82, "width", "1");
        __builder.CloseElement();
        // Full-screen message overlay driven by ShowLoadingMessage and HideLoadingMessage.
        if (loadingMessage)
        {
            __builder.OpenElement(83, "div");
            __builder.AddAttribute(84, "style", "z-index:1000; width: 100%; height: 100%; background-color: rgba(0,0,0,.2); border-radius: 4px; position: absolute; top: 0; left: 0;");
            __builder.OpenElement(85, "div");
            __builder.AddAttribute(86, "class", "d-flex justify-content-center");
            __builder.AddAttribute(87, "style", "margin: 0 auto; width: fit-content;");
            __builder.OpenElement(88, "div");
            __builder.AddAttribute(89, "style", "font-size: x-large; color: white;");
            __builder.AddContent(90, loadingMessageText);
            __builder.CloseElement();
            __builder.AddMarkupContent(91, "\r\n            <div class=\"gradient-border-mask\" style=\"width: 5rem; height: 5rem; margin: 7rem auto 0 15rem; filter: drop-shadow(2px 2px 5px #222222);\"></div>");
            __builder.CloseElement();
            __builder.CloseElement();
        }
        // Rendered outside the display check so the dialog reference exists before
        // OnAfterRenderAsync subscribes to its events.
        __builder.OpenComponent<TelerikRootComponent>(92);
        __builder.AddAttribute(93, "ChildContent", (RenderFragment)((__builder2) => {
            __builder2.OpenComponent<LogoutWarningDialog>(94);
            __builder2.AddComponentReferenceCapture(95, (__value) => {
                logoutWarningDialog = (LogoutWarningDialog)__value;
            }
            );
            __builder2.CloseComponent();
        }
        ));
        __builder.CloseComponent();
        // doHeartbeat does nothing when the iframe is missing; otherwise it rebuilds the src from
        // the frame's origin with the current time in milliseconds as the temp query, so every
        // call loads a new URL.
        __builder.AddMarkupContent(96, "\r\n\r\n<script>\r\n    function doHeartbeat()\r\n    {\r\n        var iframe = document.getElementById(\"heartbeatFrame\");\r\n        if (iframe == null) return;\r\n\r\n        var newUrl = new URL(iframe.src).origin + \"/util/heartbeat.ashx?temp=\" + new Date().getTime();\r\n        iframe.src = newUrl;\r\n    }\r\n</script>");
    }
}
