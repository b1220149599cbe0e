/*
 * Renders the top navigation bar. On wide screens it shows a row with home, location-finder and
 * contact links. On narrow screens it shows a menu button that opens an overlay drawer. It also
 * renders English and Spanish culture buttons and, for signed-in customers when feature flag 5 is
 * on, a profile dropdown. After the first render it subscribes to the profile service's language
 * and login events, loads the flag, the related product URLs and the customer profile, and then
 * re-renders. Each navigation handler picks either an in-app route or an external customer-portal
 * URL; for the external case it asks the handoff provider for a handoff URL and falls back to a
 * full page load of the raw portal URL.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Globalization;
using Telerik.Blazor.Components;
using Telerik.SvgIcons;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Navigation
{
    /// <summary>
    /// Builds its markup by hand in BuildRenderTree instead of from a template, so every layout
    /// change means editing render-tree calls and keeping their sequence numbers consistent.
    /// </summary>
    public class AppHeader : ComponentBase
    {
        /// <summary>
        /// The Blazor container assigns these [Inject] properties after construction, so none of
        /// them can be used in field initializers; that is why the localized drawer items are built
        /// later, in OnAfterRenderAsync.
        /// </summary>
        [Inject] private NavigationManager NavigationManager { get; set; }
        [Inject] private IHandoffProvider HandoffProvider { get; set; }
        [Inject] Microsoft.Extensions.Localization.IStringLocalizer<Lang> Lang { get; set; }
        [Inject] private IProfileProvider ProfileProvider { get; set; }
        [Inject] private IProfileService ProfileService { get; set; }
        [Inject] private IProductsProvider ProductsProvider { get; set; }
        /// <summary>
        /// Stays false until the feature flag is read after the first render, so clicks before then
        /// take the old-portal branch of GoHome, LoadLocationFinder and ContactUs.
        /// </summary>
        private bool useNewCustomerPortal;

        /// <summary>
        /// Stays null until an authenticated user's profile loads; the profile menu appears only
        /// when this is non-null and CustomerId is greater than zero.
        /// </summary>
        private CustomerProfile customerProfile;
        /// <summary>
        /// Supplies both portal base URLs; the handlers read it with ?. so a click before loading
        /// finishes does not throw a NullReferenceException at that point.
        /// </summary>
        private RelatedProducts relatedProducts;
        /// <summary>
        /// Compared against CultureInfo.CurrentCulture.Name both to mark the active culture button
        /// and to skip a SetCulture call when that culture is already current.
        /// </summary>
        private string usEnglishName = "en-US";
        private string usSpanishName = "es-US";

        /// <summary>
        /// Mirrors the drawer's expanded state; it is updated through ExpandedChanged and the close
        /// button, and BuildRenderTree reads it to choose between the close and menu buttons.
        /// </summary>
        private bool isDrawerOpen;
        /// <summary>
        /// Set to "drawer-sm" when the small media query matches and cleared when the large one
        /// matches; passed to the drawer as its Class.
        /// </summary>
        private string drawerClass;
        /// <summary>
        /// Rendered as a MarkupString inside the drawer's content area, so any HTML it holds is
        /// inserted without encoding.
        /// </summary>
        private string drawerContent;

        private enum WindowSize { Small, Medium, Large}
        /// <summary>
        /// Defaults to Small, the first enum value, so until a media query reports a match the
        /// header renders the narrow layout with the menu button.
        /// </summary>
        private WindowSize windowSize;

        /// <summary>
        /// Filled by the reference capture in BuildRenderTree, so it is null until the first render
        /// has completed; ToggleDrawer and LargeMediaQueryChange dereference it.
        /// </summary>
        private TelerikDrawer<MenuItem> drawer;

        /// <summary>
        /// Added as an empty attribute to every element this component renders, and to its style
        /// block, so that isolated CSS selectors keyed on this attribute match only this
        /// component's markup.
        /// </summary>
        private const string CssScope = "b-onv88aycnp";

        /// <summary>
        /// The Text values here act as keys that the menu's ItemTemplate compares against to decide
        /// what to render; they are not shown to the user, so renaming one requires changing the
        /// matching comparison in BuildRenderTree.
        /// </summary>
        private List<MenuItem> menuItems = new()
        {
            new MenuItem()
            {
                Text = "ProfileDropDown",
                Items = new List<MenuItem>()
                {
                    new MenuItem()
                    {
                        Text = "Profile",
                    },
                    new MenuItem()
                    {
                        Text = "Logout",
                    }
                }
            }
        };
        /// <summary>
        /// Null during the first render and passed to the drawer as Data; it is filled on the first
        /// OnAfterRenderAsync pass, and the next render hands it to the drawer.
        /// </summary>
        private List<MenuItem> drawerItems;
        /// <summary>
        /// All loading happens here, and only on the first render, so the first frame is drawn
        /// without a flag, products or profile; the StateHasChanged in the finally block then
        /// renders again with whatever loaded. Only the authenticated block sits inside try, so
        /// failures from the flag, product or SetProductUrls calls propagate out of this method
        /// uncaught.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Built here rather than as a field initializer because Lang, an injected
                // property, is not yet assigned when field initializers run.
                drawerItems = new()
                {
                    new()
                    {
                        Text = Lang["Home"],
                    },
                    new()
                    {
                        Text = Lang["location_finder"],
                    }
                };

                // Subscribing only inside the firstRender branch keeps a single subscription per
                // component instance; the handlers then react to later language and login changes
                // made elsewhere.
                ProfileService.OnForceLanguageChanged += OnForceLanguageChanged;
                ProfileService.OnLoginChanged += OnLoginChanged;

                // Feature flag 5 chooses between the two portal behaviours that the navigation
                // handlers branch on.
                useNewCustomerPortal = await ProfileService.GetFeatureFlag(5);
                relatedProducts = await ProductsProvider.GetProducts();
                // Hands the freshly loaded product URLs to the profile provider before any profile
                // data is requested.
                await ProfileProvider.SetProductUrls(relatedProducts);
                try
                {
                    // Anonymous users skip the force-language and profile loads, which leaves
                    // customerProfile null and keeps the profile menu hidden.
                    if (ProfileService.IsAuthenticated())
                    {
                        await ProfileService.GetForceLanguage();

                        customerProfile = await ProfileProvider.GetCustomerProfile();
                    }
                }
                catch (Exception ex)
                {
                    // Errors are written to the console and swallowed, so a failed profile load
                    // leaves the header usable without the profile menu.
                    Console.WriteLine(ex);
                }
                finally
                {
                    // Runs whether or not the profile load succeeds; this second render is what
                    // first shows the loaded state.
                    StateHasChanged();
                }
            }
            return;
        }


        /// <summary>
        /// Signed as async void because it is an event handler. It re-renders first, then forces US
        /// English when the service requests it. For example, with current culture "es-US" and
        /// ForceLanguage() true, it calls ChangeCulture("en-US"); if the culture is already
        /// "en-US", nothing further happens.
        /// </summary>
        private async void OnForceLanguageChanged(object? sender, EventArgs ev)
        {
            StateHasChanged();
            if (ProfileService.ForceLanguage())
            {
                if (CultureInfo.CurrentCulture.Name != usEnglishName)
                {
                    await ChangeCulture(usEnglishName);
                }
            }            
        }

        /// <summary>
        /// Marks the button for the current culture as active. With CurrentCulture "es-US", the
        /// Spanish button gets "btn btn-sm active" and the English button gets "btn btn-sm".
        /// </summary>
        private string GetCultureButtonClass(string name)
        {
            var culture = CultureInfo.CurrentCulture;
            if (culture.Name == name)
            {
                return "btn btn-sm active";
            }

            return "btn btn-sm";
        }
        /// <summary>
        /// Returns without calling the service when the requested culture is already current, so
        /// clicking the active button has no effect.
        /// </summary>
        private async Task ChangeCulture(string name)
        {
            var culture = CultureInfo.CurrentCulture;
            if (culture.Name == name)
            {
                return;
            }

            await ProfileService.SetCulture(name);
        }

        /// <summary>
        /// The decision tree here is shared with LoadLocationFinder and ContactUs. With the new
        /// portal, a current URI containing "loan-application" or "apply" sends the user to the
        /// external Blazor portal, and any other URI stays in-app at "/home". With the old portal,
        /// the user always goes to the external portal. Contains is a substring test, so "apply"
        /// anywhere in the URI takes the external branch.
        /// </summary>
        private async void GoHome()
        {
            // On narrow screens the link lives in the drawer, so the drawer is toggled closed
            // before navigating.
            if (windowSize == WindowSize.Small)
            {
                await ToggleDrawer();
            }
            if (useNewCustomerPortal)
            {
                if (NavigationManager.Uri.Contains("loan-application") || NavigationManager.Uri.Contains("apply"))
                {
                    string customerPortalUrl = string.Empty;
                    try
                    {
                        // The path is appended to the portal base, so a base of B becomes
                        // "B/home"; the Uri built from it supplies the authority for the handoff
                        // request.
                        customerPortalUrl = relatedProducts?.BlazorCustomerPortalUrl + "/home";
                        if (string.IsNullOrWhiteSpace(customerPortalUrl)) throw new Exception("No customer portal url was found");

                        var uriUrl = new Uri(customerPortalUrl);
                        // Only the authority (host and port) and the target path go to the handoff
                        // provider, which returns the URL to open.
                        var handOffResponse = await HandoffProvider.CreateHandOff(uriUrl.Authority, "/home");
                        // The handoff is used only when the response, its token and its URL are
                        // all present; otherwise the raw portal URL is loaded.
                        if (handOffResponse is not null && handOffResponse.Token is not null && handOffResponse.HandoffUrl is not null)
                        {
                            NavigationManager.NavigateTo(handOffResponse.HandoffUrl, forceLoad: false);
                        }
                        else
                        {
                            // This fallback adds a trailing slash, giving "B/home/", and forces a
                            // full page load because the target is outside this app.
                            NavigationManager.NavigateTo(customerPortalUrl + "/", forceLoad: true);
                        }
                    }
                    catch
                    {
                        // Reached if building the Uri or the handoff call throws; it uses the
                        // string already assembled, with the same trailing slash as the
                        // non-handoff path.
                        NavigationManager.NavigateTo(customerPortalUrl + "/", forceLoad: true);
                    }
                }
                else
                {
                    NavigationManager.NavigateTo("/home");
                }
            }
            else
            {
                // The old-portal path does not check the current URI and always leaves the app,
                // using CustomerPortalUrl instead of BlazorCustomerPortalUrl.
                string customerPortalUrl = string.Empty;
                try
                {
                    customerPortalUrl = relatedProducts?.CustomerPortalUrl + "/home";
                    if (string.IsNullOrWhiteSpace(customerPortalUrl)) throw new Exception("No customer portal url was found");

                    var uriUrl = new Uri(customerPortalUrl);
                    var handOffResponse = await HandoffProvider.CreateHandOff(uriUrl.Authority, "/home");
                    if (handOffResponse is not null && handOffResponse.Token is not null && handOffResponse.HandoffUrl is not null)
                    {
                        NavigationManager.NavigateTo(handOffResponse.HandoffUrl, forceLoad: false);
                    }
                    else
                    {
                        NavigationManager.NavigateTo(customerPortalUrl + "/", forceLoad: true);
                    }
                }
                catch
                {
                    NavigationManager.NavigateTo(customerPortalUrl + "/", forceLoad: true);
                }
            }
        }

        /// <summary>
        /// Follows the same branches as GoHome with the path "/location-finder", except that the
        /// fallback loads the assembled URL without adding a trailing slash.
        /// </summary>
        private async void LoadLocationFinder()
        {
            if (windowSize == WindowSize.Small)
            {
                await ToggleDrawer();
            }
            if (useNewCustomerPortal)
            {
                if (NavigationManager.Uri.Contains("loan-application") || NavigationManager.Uri.Contains("apply"))
                {
                    string customerPortalUrl = string.Empty;
                    try
                    {
                        customerPortalUrl = relatedProducts?.BlazorCustomerPortalUrl + "/location-finder";
                        if (string.IsNullOrWhiteSpace(customerPortalUrl)) throw new Exception("No customer portal url was found");

                        var uriUrl = new Uri(customerPortalUrl);
                        var handOffResponse = await HandoffProvider.CreateHandOff(uriUrl.Authority, "/location-finder");
                        if (handOffResponse is not null && handOffResponse.Token is not null && handOffResponse.HandoffUrl is not null)
                        {
                            NavigationManager.NavigateTo(handOffResponse.HandoffUrl, forceLoad: false);
                        }
                        else
                        {
                            // A full load of the un-handed-off URL, used when the handoff response
                            // is incomplete.
                            NavigationManager.NavigateTo(customerPortalUrl ?? "", forceLoad: true);
                        }
                    }
                    catch
                    {
                        NavigationManager.NavigateTo(customerPortalUrl ?? "", forceLoad: true);
                    }
                }
                else
                {
                    NavigationManager.NavigateTo("/location-finder");
                }
            }
            else
            {
                string customerPortalUrl = string.Empty;
                try
                {
                    // Builds the old-portal target from CustomerPortalUrl, as the old-portal
                    // branch of GoHome does.
                    customerPortalUrl = relatedProducts?.CustomerPortalUrl + "/location-finder";
                    if (string.IsNullOrWhiteSpace(customerPortalUrl)) throw new Exception("No customer portal url was found");

                    var uriUrl = new Uri(customerPortalUrl);
                    var handOffResponse = await HandoffProvider.CreateHandOff(uriUrl.Authority, "/location-finder");
                    if (handOffResponse is not null && handOffResponse.Token is not null && handOffResponse.HandoffUrl is not null)
                    {
                        NavigationManager.NavigateTo(handOffResponse.HandoffUrl, forceLoad: false);
                    }
                    else
                    {
                        NavigationManager.NavigateTo(customerPortalUrl ?? "", forceLoad: true);
                    }
                }
                catch
                {
                    NavigationManager.NavigateTo(customerPortalUrl ?? "", forceLoad: true);
                }
            }
        }

        /// <summary>
        /// Follows the same branches as GoHome with the path "/contact-us" and, like
        /// LoadLocationFinder, falls back without a trailing slash. In the wide layout this link is
        /// rendered only for authenticated users, but the drawer always shows it.
        /// </summary>
        private async void ContactUs()
        {
            if (windowSize == WindowSize.Small)
            {
                await ToggleDrawer();
            }
            if (useNewCustomerPortal)
            {
                if (NavigationManager.Uri.Contains("loan-application") || NavigationManager.Uri.Contains("apply"))
                {
                    string customerPortalUrl = string.Empty;
                    try
                    {
                        customerPortalUrl = relatedProducts?.BlazorCustomerPortalUrl + "/contact-us";
                        if (string.IsNullOrWhiteSpace(customerPortalUrl)) throw new Exception("No customer portal url was found");

                        var uriUrl = new Uri(customerPortalUrl);
                        var handOffResponse = await HandoffProvider.CreateHandOff(uriUrl.Authority, "/contact-us");
                        if (handOffResponse is not null && handOffResponse.Token is not null && handOffResponse.HandoffUrl is not null)
                        {
                            NavigationManager.NavigateTo(handOffResponse.HandoffUrl, forceLoad: false);
                        }
                        else
                        {
                            NavigationManager.NavigateTo(customerPortalUrl ?? "", forceLoad: true);
                        }
                    }
                    catch
                    {
                        NavigationManager.NavigateTo(customerPortalUrl ?? "", forceLoad: true);
                    }
                }
                else
                {
                    NavigationManager.NavigateTo("/contact-us");
                }
            }
            else
            {
                string customerPortalUrl = string.Empty;
                try
                {
                    customerPortalUrl = relatedProducts?.CustomerPortalUrl + "/contact-us";
                    if (string.IsNullOrWhiteSpace(customerPortalUrl)) throw new Exception("No customer portal url was found");

                    var uriUrl = new Uri(customerPortalUrl);
                    var handOffResponse = await HandoffProvider.CreateHandOff(uriUrl.Authority, "/contact-us");
                    if (handOffResponse is not null && handOffResponse.Token is not null && handOffResponse.HandoffUrl is not null)
                    {
                        NavigationManager.NavigateTo(handOffResponse.HandoffUrl, forceLoad: false);
                    }
                    else
                    {
                        NavigationManager.NavigateTo(customerPortalUrl ?? "", forceLoad: true);
                    }
                }
                catch
                {
                    NavigationManager.NavigateTo(customerPortalUrl ?? "", forceLoad: true);
                }
            }
        }

        private void RouteCustomerProfile()
        {
            // A fixed in-app route with 0 as its route value, rather than the loaded customer's
            // id.
            NavigationManager.NavigateTo("/profile/0");
        }

        private async void RouteLocationFinder()
        {
            // Gets the base URL from the profile service instead of from relatedProducts, then
            // appends the path.
            var customerPortalUrl = await ProfileService.GetCustomerPortalProductUrl();
            NavigationManager.NavigateTo(customerPortalUrl + "/location-finder");
        }

        /// <summary>
        /// Clears the session in the profile service before routing to the login page.
        /// </summary>
        private void LogOut()
        {
            ProfileService.LogOut();
            NavigationManager.NavigateTo("/login");
        }

        /// <summary>
        /// Refreshes the flag, the force-language setting and the profile after a login change, in
        /// that order. When the user is no longer authenticated it only re-renders, and the profile
        /// menu hides because its condition checks IsAuthenticated() first. The product URLs are
        /// not reloaded here.
        /// </summary>
        private async void OnLoginChanged(object? sender, EventArgs ev)
        {
            try
            {
                if (ProfileService.IsAuthenticated())
                {
                    useNewCustomerPortal = await ProfileService.GetFeatureFlag(5);
                    await ProfileService.GetForceLanguage();

                    customerProfile = await ProfileProvider.GetCustomerProfile();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            finally
            {
                StateHasChanged();
            }

        }

        /// <summary>
        /// Asks the Telerik drawer to flip its state; the new state comes back through
        /// ExpandedChanged into isDrawerOpen.
        /// </summary>
        private async Task ToggleDrawer()
        {
            await drawer.ToggleAsync();
        }

        /// <summary>
        /// Acts only on a match; a non-match is ignored because the large query reports its own
        /// match. At exactly 560px both queries match, since one is max-width and the other
        /// min-width, so whichever OnChange arrives last decides the layout.
        /// </summary>
        private void SmallMediaQueryChange(bool matchesMediaQuery)
        {
            if (matchesMediaQuery)
            {
                windowSize = WindowSize.Small;
                drawerClass = "drawer-sm";
            }

        }

        /// <summary>
        /// When the window widens, this clears the small drawer class and closes any open drawer,
        /// because the wide layout shows no button to close it.
        /// </summary>
        private async Task LargeMediaQueryChange(bool matchesMediaQuery)
        {
            if (matchesMediaQuery)
            {
                windowSize = WindowSize.Large;
                drawerClass = string.Empty;
                if (isDrawerOpen)
                {
                    await drawer.ToggleAsync();
                }
            }
        }

        /// <summary>
        /// The sequence numbers are fixed per source position, and Blazor's diff uses them to match
        /// frames between renders. Each one must stay unique and must not be computed at run time,
        /// or elements and components will be matched wrongly or rebuilt.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Both media queries come first so that their OnChange callbacks can set windowSize,
            // which the rest of the tree reads.
            builder.OpenComponent<TelerikMediaQuery>(0);
            builder.AddComponentParameter(1, "Media", "(max-width: 560px)");
            builder.AddComponentParameter(2, "OnChange", EventCallback.Factory.Create<bool>(this, SmallMediaQueryChange));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n");
            builder.OpenComponent<TelerikMediaQuery>(4);
            builder.AddComponentParameter(5, "Media", "(min-width: 560px)");
            builder.AddComponentParameter(6, "OnChange", EventCallback.Factory.Create<bool>(this, LargeMediaQueryChange));
            builder.CloseComponent();
            builder.AddMarkupContent(7, "\r\n\r\n\r\n");

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "navigation");
            builder.AddAttribute(10, CssScope);

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "header container");
            builder.AddAttribute(13, CssScope);

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "home");
            builder.AddAttribute(16, CssScope);
            // Picks one of three layouts: the link row for Large, a close button when the drawer
            // is open, and otherwise a menu button.
            if (windowSize == WindowSize.Large)
            {
                builder.OpenElement(17, "div");
                builder.AddAttribute(18, "class", "home");
                builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoHome));
                builder.AddAttribute(20, CssScope);
                builder.AddMarkupContent(21, "<span class=\"k-icon k-i-home\" b-onv88aycnp></span>\r\n                        ");
                builder.OpenElement(22, "label");
                builder.AddAttribute(23, "class", "home-text");
                builder.AddAttribute(24, CssScope);
                builder.AddContent(25, Lang["Home"]);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(26, "\r\n                    ");
                builder.OpenElement(27, "div");
                builder.AddAttribute(28, "class", "location-finder");
                builder.AddAttribute(29, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, LoadLocationFinder));
                builder.AddAttribute(30, CssScope);
                builder.AddMarkupContent(31, "<span class=\"k-icon k-i-map-marker\" b-onv88aycnp></span>\r\n                        ");
                builder.OpenElement(32, "label");
                builder.AddAttribute(33, "class", "location-finder-text");
                builder.AddAttribute(34, CssScope);
                builder.AddContent(35, Lang["location_finder"]);
                builder.CloseElement();
                builder.CloseElement();
                // Checked on every render, so the contact link appears or disappears as the login
                // state changes.
                if (ProfileService.IsAuthenticated())
                {
                    builder.OpenElement(36, "div");
                    builder.AddAttribute(37, "class", "location-finder");
                    builder.AddAttribute(38, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ContactUs));
                    builder.AddAttribute(39, CssScope);
                    builder.AddMarkupContent(40, "<span class=\"k-icon k-i-question-circle\" b-onv88aycnp></span>\r\n                            ");
                    builder.OpenElement(41, "label");
                    builder.AddAttribute(42, "class", "location-finder-text");
                    builder.AddAttribute(43, CssScope);
                    builder.AddContent(44, Lang["contact_us"]);
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            else if (isDrawerOpen)
            {
                // Sets isDrawerOpen directly; the next render passes false to the drawer's
                // Expanded parameter, which collapses it.
                builder.OpenComponent<TelerikButton>(45);
                builder.AddComponentParameter(46, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { isDrawerOpen = false; }));
                builder.AddComponentParameter(47, "Icon", SvgIcon.X);
                builder.AddComponentParameter(48, "FillMode", "flat");
                builder.CloseComponent();
            }
            else
            {
                builder.OpenComponent<TelerikButton>(49);
                // Opens the drawer through its reference; ExpandedChanged then sets isDrawerOpen,
                // and the next render swaps this button for the close button.
                builder.AddComponentParameter(50, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDrawer));
                builder.AddComponentParameter(51, "Icon", SvgIcon.Menu);
                builder.AddComponentParameter(52, "FillMode", "flat");
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.AddMarkupContent(53, "\r\n\r\n        ");

            builder.OpenElement(54, "div");
            builder.AddAttribute(55, "style", "display: inline-flex; color: white; float: right;");
            builder.AddAttribute(56, CssScope);
            builder.OpenElement(57, "div");
            builder.AddAttribute(58, "class", "nav-btns");
            builder.AddAttribute(59, CssScope);
            builder.OpenElement(60, "button");
            builder.AddAttribute(61, "id", "culture-en-us");
            builder.AddAttribute(62, "type", "button");
            // The class is recomputed on every render, so the active highlight follows
            // CurrentCulture after a culture change.
            builder.AddAttribute(63, "class", GetCultureButtonClass(usEnglishName));
            // The lambda passes the fixed culture name to ChangeCulture, which skips the call when
            // that culture is already current.
            builder.AddAttribute(64, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeCulture(usEnglishName)));
            builder.AddAttribute(65, CssScope);
            builder.AddContent(66, "English");
            builder.CloseElement();
            builder.AddMarkupContent(67, "\r\n                ");
            builder.OpenElement(68, "button");
            builder.AddAttribute(69, "id", "culture-en-us");
            builder.AddAttribute(70, "type", "button");
            builder.AddAttribute(71, "class", GetCultureButtonClass(usSpanishName));
            builder.AddAttribute(72, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeCulture(usSpanishName)));
            builder.AddAttribute(73, CssScope);
            builder.AddMarkupContent(74, "Español");
            builder.CloseElement();
            builder.CloseElement();
            // All four conditions must hold. An anonymous user, the old portal, a profile that
            // failed to load, or a CustomerId of 0 or less each hides the profile menu.
            if (ProfileService.IsAuthenticated() && useNewCustomerPortal && customerProfile is not null && customerProfile.CustomerId > 0L)
            {
                builder.OpenComponent<TelerikMenu<MenuItem>>(75);
                builder.AddComponentParameter(76, "Data", (IEnumerable<MenuItem>)menuItems);
                // Chooses the markup for each menu item by its Text key: the root gets the profile
                // icon, the children get localized actions, and any other item shows its Text
                // unchanged.
                builder.AddComponentParameter(77, "ItemTemplate", (RenderFragment<MenuItem>)(context => itemBuilder =>
                {
                    if (context.Text == "ProfileDropDown")
                    {
                        itemBuilder.AddMarkupContent(78, "<div class=\"profile-icon\" b-onv88aycnp><svg style=\"fill: white;\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"5 5 576 512\" b-onv88aycnp><path d=\"M399 384.2C376.9 345.8 335.4 320 288 320H224c-47.4 0-88.9 25.8-111 64.2c35.2 39.2 86.2 63.8 143 63.8s107.8-24.7 143-63.8zM0 256a256 256 0 1 1 512 0A256 256 0 1 1 0 256zm256 16a72 72 0 1 0 0-144 72 72 0 1 0 0 144z\" b-onv88aycnp></path></svg></div>");
                    }
                    else if (context.Text == "Profile")
                    {
                        itemBuilder.OpenElement(79, "div");
                        itemBuilder.AddAttribute(80, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, RouteCustomerProfile));
                        itemBuilder.AddAttribute(81, CssScope);
                        itemBuilder.AddContent(82, Lang["my_profile"]);
                        itemBuilder.CloseElement();
                    }
                    else if (context.Text == "Logout")
                    {
                        itemBuilder.OpenElement(83, "div");
                        // Attached as a plain delegate, so a click runs LogOut, which clears the
                        // session and routes to "/login".
                        itemBuilder.AddAttribute(84, "onclick", new Action(LogOut));
                        itemBuilder.AddAttribute(85, CssScope);
                        itemBuilder.AddContent(86, Lang["log_out"]);
                        itemBuilder.CloseElement();
                    }
                    else
                    {
                        itemBuilder.OpenElement(87, "div");
                        itemBuilder.AddAttribute(88, CssScope);
                        itemBuilder.AddContent(89, context.Text);
                        itemBuilder.CloseElement();
                    }
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.AddMarkupContent(90, "\r\n\r\n        ");

            // The drawer overlays the page, and its expanded state is bound in both directions
            // through Expanded and ExpandedChanged with isDrawerOpen.
            builder.OpenComponent<TelerikDrawer<MenuItem>>(91);
            builder.AddComponentParameter(92, "Class", drawerClass);
            builder.AddComponentParameter(93, "Data", (IEnumerable<MenuItem>)drawerItems);
            builder.AddComponentParameter(94, "Mode", DrawerMode.Overlay);
            builder.AddComponentParameter(95, "Expanded", isDrawerOpen);
            builder.AddComponentParameter(96, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, value => { isDrawerOpen = value; }));
            // Renders a fixed list of three links instead of rendering from the Data items. Each
            // link calls the same handler as the wide layout, and those handlers close the drawer
            // first when windowSize is Small.
            builder.AddComponentParameter(97, "Template", (RenderFragment<IEnumerable<MenuItem>>)(items => templateBuilder =>
            {
                templateBuilder.OpenElement(98, "div");
                templateBuilder.AddAttribute(99, "class", "k-drawer-items");
                templateBuilder.AddAttribute(100, "role", "menubar");
                templateBuilder.AddAttribute(101, "aria-orientation", "vertical");
                templateBuilder.AddAttribute(102, CssScope);
                templateBuilder.OpenElement(103, "ul");
                templateBuilder.AddAttribute(104, "style", "padding: .25rem 0 0 1rem;");
                templateBuilder.AddAttribute(105, CssScope);

                templateBuilder.OpenElement(106, "li");
                templateBuilder.AddAttribute(107, CssScope);
                templateBuilder.OpenElement(108, "div");
                templateBuilder.AddAttribute(109, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoHome));
                templateBuilder.AddAttribute(110, "class", "nav-drawer");
                templateBuilder.AddAttribute(111, CssScope);
                templateBuilder.AddMarkupContent(112, "<span class=\"k-icon k-i-home\" b-onv88aycnp></span>\r\n                                ");
                templateBuilder.OpenElement(113, "label");
                templateBuilder.AddAttribute(114, CssScope);
                templateBuilder.AddContent(115, Lang["Home"]);
                templateBuilder.CloseElement();
                templateBuilder.CloseElement();
                templateBuilder.CloseElement();
                templateBuilder.AddMarkupContent(116, "\r\n                        ");

                templateBuilder.OpenElement(117, "li");
                templateBuilder.AddAttribute(118, CssScope);
                templateBuilder.OpenElement(119, "div");
                templateBuilder.AddAttribute(120, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, LoadLocationFinder));
                templateBuilder.AddAttribute(121, "class", "nav-drawer");
                templateBuilder.AddAttribute(122, CssScope);
                templateBuilder.AddMarkupContent(123, "<span class=\"k-icon k-i-map-marker\" b-onv88aycnp></span>\r\n                                ");
                templateBuilder.OpenElement(124, "label");
                templateBuilder.AddAttribute(125, CssScope);
                templateBuilder.AddContent(126, Lang["location_finder"]);
                templateBuilder.CloseElement();
                templateBuilder.CloseElement();
                templateBuilder.CloseElement();
                templateBuilder.AddMarkupContent(127, "\r\n                        ");

                templateBuilder.OpenElement(128, "li");
                templateBuilder.AddAttribute(129, CssScope);
                templateBuilder.OpenElement(130, "div");
                templateBuilder.AddAttribute(131, "class", "nav-drawer");
                templateBuilder.AddAttribute(132, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ContactUs));
                templateBuilder.AddAttribute(133, CssScope);
                templateBuilder.AddMarkupContent(134, "<span class=\"k-icon k-i-question-circle\" b-onv88aycnp></span>\r\n                                ");
                templateBuilder.OpenElement(135, "label");
                templateBuilder.AddAttribute(136, "class", "location-finder-text");
                templateBuilder.AddAttribute(137, CssScope);
                templateBuilder.AddContent(138, Lang["contact_us"]);
                templateBuilder.CloseElement();
                templateBuilder.CloseElement();
                templateBuilder.CloseElement();

                templateBuilder.CloseElement();
                templateBuilder.CloseElement();
            }));
            builder.AddComponentParameter(139, "DrawerContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.AddContent(140, (MarkupString)drawerContent);
            }));
            // Stores the drawer instance once it has rendered, so ToggleDrawer and
            // LargeMediaQueryChange can call ToggleAsync on it.
            builder.AddComponentReferenceCapture(141, value => drawer = (TelerikDrawer<MenuItem>)value);
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(142, "\r\n\r\n");
            // Hides the menu's expand arrows and sets the size and padding of the menu items and
            // links rendered by the Telerik menu.
            builder.AddMarkupContent(143, "<style b-onv88aycnp>\r\n    .k-menu-expand-arrow {\r\n        display: none;\r\n    }\r\n\r\n    .k-menu-group-md .k-menu-item {\r\n        font-size: 1.1rem;\r\n        padding: 0.25rem;\r\n    }\r\n\r\n    .k-menu-link {\r\n        padding: 0;\r\n    }\r\n</style>");
        }

        /// <summary>
        /// Data items for both the menu and the drawer. Text doubles as the key matched by the menu
        /// template, and Items holds the child entries that the Telerik menu renders as a nested
        /// level.
        /// </summary>
        public class MenuItem
        {
            public string Text { get; set; }
            public IEnumerable<MenuItem> Items { get; set; }
        }
    }
}
