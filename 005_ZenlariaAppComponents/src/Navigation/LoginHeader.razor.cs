/*
 * Renders a navigation header as a hand-written render tree: home and location-finder links or a
 * drawer toggle depending on viewport width, English/Spanish culture buttons, and a profile
 * dropdown for signed-in customers. Two Telerik media queries set windowSize and the drawer's CSS
 * class, and windowSize picks which header branch is drawn. After the first render the component
 * subscribes to ProfileService events, then loads the new-portal feature flag, related product
 * URLs and, when authenticated, the forced-language setting and customer profile. Navigation
 * handlers either route inside the app or hand off to a customer portal, and fall back to a full
 * page load of the portal address. BuildRenderTree reads only fields, so handlers that change them
 * rely on StateHasChanged or on event callbacks to re-render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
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
    public class LoginHeader : ComponentBase
    {
        /// <summary>
        /// Culture name compared against CultureInfo.CurrentCulture.Name to mark the active button
        /// and to detect when forced English must be applied.
        /// </summary>
        private string usEnglishName = "en-US";

        private string usSpanishName = "es-US";

        [Inject]
        private NavigationManager NavigationManager { get; set; } = null!;

        [Inject]
        private IHandoffProvider HandoffProvider { get; set; } = null!;

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; } = null!;
        [Inject]
        private IProfileProvider ProfileProvider { get; set; } = null!;

        [Inject]
        private IProfileService ProfileService { get; set; } = null!;

        [Inject]
        private IProductsProvider ProductsProvider { get; set; } = null!;

        /// <summary>
        /// Set from the BlazorCustomerPortal feature flag, both after the first render and on login
        /// change. It decides whether the navigation handlers route in-app and to the new portal,
        /// or always to the legacy portal URL.
        /// </summary>
        private bool useNewCustomerPortal = false;
        /// <summary>
        /// Loaded only while authenticated. The profile dropdown renders only when this is non-null
        /// with a CustomerId above zero.
        /// </summary>
        private CustomerProfile? customerProfile;
        /// <summary>
        /// Holds the portal base URLs that the navigation handlers append paths to. It stays null
        /// until OnAfterRenderAsync finishes loading it.
        /// </summary>
        private RelatedProducts? relatedProducts;

        /// <summary>
        /// Mirrors the drawer's expanded state. It is passed in as Expanded and written back
        /// through ExpandedChanged, so it stays in step whether the drawer is toggled by code or by
        /// the component itself.
        /// </summary>
        private bool isDrawerOpen = false;
        /// <summary>
        /// "drawer-sm" on small viewports and empty on large ones. It is passed as the drawer's
        /// Class.
        /// </summary>
        private string? drawerClass;
        private string? drawerContent;

        /// <summary>
        /// Defaults to Small because Small is the enum's first member. Until a media query reports
        /// a match, the header therefore renders the menu button rather than the inline links.
        /// </summary>
        private WindowSize windowSize;
        private enum WindowSize
        {
            Small,
            Medium,
            Large
        }

        /// <summary>
        /// Assigned by the component reference capture in BuildRenderTree, so it is only usable
        /// after the drawer has rendered once.
        /// </summary>
        private TelerikDrawer<MenuItem> drawer = null!;

        /// <summary>
        /// Built in OnAfterRenderAsync with localized texts, so the first render hands the drawer a
        /// null Data list.
        /// </summary>
        private List<MenuItem> drawerItems = null!;

        //Dropdown menu items
        private List<MenuItem> menuItems = new List<MenuItem>
        {
            new MenuItem() {
                // The Text values here act as keys that the menu's ItemTemplate matches by literal
                // string. Renaming one needs the matching branch in BuildRenderTree changed too.
                Text = "ProfileDropDown",
                Items = [
                    new() { Text = "Profile" },
                    new() { Text = "Logout" }
                ]
            },
        };

        /// <summary>
        /// Acts only when the small query matches. A non-match is ignored because the large query's
        /// callback covers the opposite case. The drawer's open state is left as it is.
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
        /// When the viewport widens to Large, the header shows inline links and no menu or close
        /// button. An open drawer would then have no control to close it, so it is toggled shut
        /// here.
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
        /// Runs its setup once, on the first render. StateHasChanged in the finally block is needed
        /// because changes made after a render do not trigger another one. It also makes the header
        /// redraw with the loaded flag and products even when the profile fetch throws.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Texts come from the localizer at creation time. A later culture change does not
                // rebuild this list.
                drawerItems = new List<MenuItem>()
                {
                    new MenuItem() { Text=Lang["Home"] },
                    new MenuItem() { Text=Lang["location_finder"] }
                };

                // Subscribed before the awaits below, so events raised while data is still loading
                // already reach the handlers.
                ProfileService.OnForceLanguageChanged += OnForceLanguageChanged;

                ProfileService.OnLoginChanged += OnLoginChanged;

                useNewCustomerPortal = await ProfileService.GetFeatureFlag((int)FeatureFlagType.BlazorCustomerPortal);

                relatedProducts = await ProductsProvider.GetProducts();

                // Product URLs are handed to ProfileProvider before the profile is requested.
                await ProfileProvider.SetProductUrls(relatedProducts);

                try
                {
                    // Unauthenticated visitors skip the profile load, which leaves customerProfile
                    // null and keeps the profile dropdown hidden.
                    if (ProfileService.IsAuthenticated())
                    {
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
        }

        /// <summary>
        /// Redraws first so the culture buttons reflect the current state. Then, when the service
        /// reports forced language and the current culture is not en-US, it switches to English.
        /// For example, a user on es-US is moved to en-US, while one already on en-US causes no
        /// call.
        /// </summary>
        private async void OnForceLanguageChanged(object? sender, EventArgs ev)
        {
            StateHasChanged();

            //In the case that force language is true, set the language to English.
            if (ProfileService.ForceLanguage() && CultureInfo.CurrentCulture.Name != usEnglishName)
            {
                await ChangeCulture(usEnglishName);
            }
        }

        /// <summary>
        /// With current culture en-US, the English button gets "btn btn-sm active" and the Spanish
        /// button gets "btn btn-sm".
        /// </summary>
        private string GetCultureButtonClass(string name)
        {
            if (CultureInfo.CurrentCulture.Name == name)
            {
                return "btn btn-sm active";
            }
            return "btn btn-sm";
        }

        /// <summary>
        /// Returns early when the requested culture is already current, so clicking the active
        /// button does nothing. Otherwise the switch is delegated to ProfileService.SetCulture.
        /// </summary>
        private async Task ChangeCulture(string name)
        {
            if (CultureInfo.CurrentCulture.Name == name)
            {
                return;
            }
            await ProfileService.SetCulture(name);
        }

        /// <summary>
        /// Closes the drawer first on small viewports, because this handler is also wired to the
        /// drawer's Home entry. With the new portal flag on, it hands off only from pages whose URI
        /// contains "loan-application" or "apply" and otherwise navigates in-app. With the flag
        /// off, it always targets the legacy portal.
        /// </summary>
        private async void GoHome()
        {
            if (windowSize == WindowSize.Small)
            {
                await ToggleDrawer();
            }
            if (useNewCustomerPortal)
            {
                // We should only hand off to the new portal if we need to rather than always.
                if (NavigationManager.Uri.Contains("loan-application") || NavigationManager.Uri.Contains("apply"))
                {
                    string customerPortalUrl = string.Empty;
                    try
                    {
                        customerPortalUrl = relatedProducts?.BlazorCustomerPortalUrl +
                        "/home";
                        if (string.IsNullOrWhiteSpace(customerPortalUrl))
                        {
                            throw new Exception("No customer portal url was found");
                        }
                        // Only the authority, meaning the host plus any non-default port, is sent
                        // to the handoff request; the path is passed separately as "/home".
                        Uri uri = new Uri(customerPortalUrl);
                        PreparedHandoffRequest? handOff = await HandoffProvider.CreateHandOff(uri.Authority, "/home");
                        // A handoff counts only when the request, its Token and its HandoffUrl are
                        // all present. That URL is then navigated to without forcing a page load.
                        if (handOff is not null && handOff.Token is not null && handOff.HandoffUrl is not null)
                        {
                            NavigationManager.NavigateTo(handOff.HandoffUrl, false, false);
                            return;
                        }
                        // Without a usable handoff, it forces a full page load of the portal
                        // address with a trailing slash appended, giving the base followed by
                        // "/home/".
                        NavigationManager.NavigateTo(customerPortalUrl + "/", true, false);
                        return;
                    }
                    catch
                    {
                        // Any exception from building the Uri or from the handoff request lands
                        // here and uses the same full-load fallback with whatever
                        // customerPortalUrl held when it threw.
                        NavigationManager.NavigateTo(customerPortalUrl + "/", true, false);
                    }
                }
                else
                {
                    NavigationManager.NavigateTo("/home", false, false);
                }
            }
            else
            {
                string customerPortalUrl = string.Empty;
                try
                {
                    // Legacy-portal branch: there is no URI check here, so every Home click from
                    // this branch leaves the app for CustomerPortalUrl.
                    customerPortalUrl = relatedProducts?.CustomerPortalUrl + 
                    "/home";
                    if (string.IsNullOrWhiteSpace(customerPortalUrl))
                    {
                        throw new Exception("No customer portal url was found");
                    }

                    Uri uri = new Uri(customerPortalUrl);
                    PreparedHandoffRequest? handOff = await HandoffProvider.CreateHandOff(uri.Authority, "/home");
                    if (handOff is not null && handOff.Token is not null && handOff.HandoffUrl is not null)
                    {
                        NavigationManager.NavigateTo(handOff.HandoffUrl, false, false);
                        return;
                    }
                    NavigationManager.NavigateTo(customerPortalUrl + "/", true, false);
                    return;
                }
                catch
                {
                    NavigationManager.NavigateTo(customerPortalUrl + "/", true, false);
                }
            }
        }

        /// <summary>
        /// Same routing shape as GoHome, with "/location-finder" as the target. Its fallbacks
        /// navigate to the portal address without adding a trailing slash.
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
                        customerPortalUrl = relatedProducts?.BlazorCustomerPortalUrl +
                        "/location-finder";
                        if (string.IsNullOrWhiteSpace(customerPortalUrl))
                        {
                            throw new Exception("No customer portal url was found");
                        }
                        Uri uri = new Uri(customerPortalUrl);
                        PreparedHandoffRequest? handOff = await HandoffProvider.CreateHandOff(uri.Authority, "/location-finder");
                        if (handOff is not null && handOff.Token is not null && handOff.HandoffUrl is not null)
                        {
                            NavigationManager.NavigateTo(handOff.HandoffUrl, false, false);
                            return;
                        }
                        // The null-coalescing here leaves the address unchanged, since a
                        // concatenation result is never null.
                        NavigationManager.NavigateTo(customerPortalUrl ?? "", true, false);
                        return;
                    }
                    catch
                    {
                        NavigationManager.NavigateTo(customerPortalUrl ?? "", true, false);
                    }
                }
                else
                {
                    NavigationManager.NavigateTo("/location-finder", false, false);
                }
            }
            else
            {
                string customerPortalUrl = string.Empty;
                try
                {
                    // Legacy-portal branch: always hands off or fully loads the legacy portal's
                    // location-finder page, whatever the current URI.
                    customerPortalUrl = relatedProducts?.CustomerPortalUrl +
                    "/location-finder";
                    if (string.IsNullOrWhiteSpace(customerPortalUrl))
                    {
                        throw new Exception("No customer portal url was found");
                    }

                    Uri uri = new Uri(customerPortalUrl);
                    PreparedHandoffRequest? handOff = await HandoffProvider.CreateHandOff(uri.Authority, "/location-finder");
                    if (handOff is not null && handOff.Token is not null && handOff.HandoffUrl is not null)
                    {
                        NavigationManager.NavigateTo(handOff.HandoffUrl, false, false);
                        return;
                    }
                    NavigationManager.NavigateTo(customerPortalUrl ?? "", true, false);
                    return;
                }
                catch
                {
                    NavigationManager.NavigateTo(customerPortalUrl ?? "", true, false);
                }
            }
        }

        /// <summary>
        /// Same routing shape as LoadLocationFinder, with "/contact-us" as the target, including
        /// the in-app route when the flag is on and the current URI matches neither keyword.
        /// </summary>
        private async void ContactUs()
        {
            if (windowSize == WindowSize.Small)
            {
                await ToggleDrawer();
            }

            if (useNewCustomerPortal)
            {
                // Pages whose URI contains "loan-application" or "apply" leave the app through a
                // handoff to the new portal. All other pages stay in-app.
                if (NavigationManager.Uri.Contains("loan-application") || NavigationManager.Uri.Contains("apply"))
                {
                    string customerPortalUrl = string.Empty;
                    try
                    {
                        customerPortalUrl = relatedProducts?.BlazorCustomerPortalUrl +
                        "/contact-us";
                        if (string.IsNullOrWhiteSpace(customerPortalUrl))
                        {
                            throw new Exception("No customer portal url was found");
                        }
                        Uri uri = new Uri(customerPortalUrl);
                        PreparedHandoffRequest? handOff = await HandoffProvider.CreateHandOff(uri.Authority, "/contact-us");
                        if (handOff is not null && handOff.Token is not null && handOff.HandoffUrl is not null)
                        {
                            NavigationManager.NavigateTo(handOff.HandoffUrl, false, false);
                            return;
                        }
                        NavigationManager.NavigateTo(customerPortalUrl ?? "", true, false);
                        return;
                    }
                    catch
                    {
                        NavigationManager.NavigateTo(customerPortalUrl ?? "", true, false);
                    }
                }
                else
                {
                    NavigationManager.NavigateTo("/contact-us", false, false);
                }
            }
            else
            {
                string customerPortalUrl = string.Empty;
                try
                {
                    // Legacy-portal branch: every click attempts a handoff to the legacy portal's
                    // contact page.
                    customerPortalUrl = relatedProducts?.CustomerPortalUrl +
                    "/contact-us";
                    if (string.IsNullOrWhiteSpace(customerPortalUrl))
                    {
                        throw new Exception("No customer portal url was found");
                    }

                    Uri uri = new Uri(customerPortalUrl);
                    PreparedHandoffRequest? handOff = await HandoffProvider.CreateHandOff(uri.Authority, "/contact-us");
                    if (handOff is not null && handOff.Token is not null && handOff.HandoffUrl is not null)
                    {
                        NavigationManager.NavigateTo(handOff.HandoffUrl, false, false);
                        return;
                    }
                    NavigationManager.NavigateTo(customerPortalUrl ?? "", true, false);
                    return;
                }
                catch
                {
                    NavigationManager.NavigateTo(customerPortalUrl ?? "", true, false);
                }
            }
        }

        /// <summary>
        /// Navigates in-app to "/profile/0", a fixed id, without forcing a page load.
        /// </summary>
        private void RouteCustomerProfile()
        {
            NavigationManager.NavigateTo("/profile/" + 0, false);
        }

        /// <summary>
        /// Concatenating a null product URL yields just "/location-finder", so a missing URL
        /// becomes an in-app path.
        /// </summary>
        private async void RouteLocationFinder()
        {
            string? productUrl = await ProfileService.GetCustomerPortalProductUrl();
            NavigationManager.NavigateTo(productUrl + "/location-finder");
        }

        /// <summary>
        /// Clears the session through ProfileService before routing to the login page.
        /// </summary>
        private void LogOut()
        {
            ProfileService.LogOut();
            NavigationManager.NavigateTo("/login");
        }

        /// <summary>
        /// Mirrors the authenticated part of OnAfterRenderAsync, additionally re-reading the
        /// feature flag. When not authenticated, only the re-render in finally happens and the
        /// fields keep their values.
        /// </summary>
        private async void OnLoginChanged(object? sender, EventArgs ev)
        {
            try
            {
                if (ProfileService.IsAuthenticated())
                {
                    useNewCustomerPortal = await ProfileService.GetFeatureFlag((int)FeatureFlagType.BlazorCustomerPortal);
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
        /// Shared item type for both the profile dropdown and the drawer data; Items holds optional
        /// children such as the dropdown's entries.
        /// </summary>
        public class MenuItem
        {
            public string? Text { get; set; }
            public IEnumerable<MenuItem>? Items { get; set; }
        }

        /// <summary>
        /// Uses the captured drawer reference. ExpandedChanged then writes the new state back into
        /// isDrawerOpen.
        /// </summary>
        private async Task ToggleDrawer()
        {
            await drawer.ToggleAsync();
        }

        /// <summary>
        /// Sequence numbers are fixed constants that the renderer's diff relies on. Each must stay
        /// unique and unchanged per call site, including inside the nested templates.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The two media queries share the 560px boundary. Each reports to its own handler,
            // which updates windowSize and drawerClass.
            builder.OpenComponent<TelerikMediaQuery>(0);
            builder.AddComponentParameter(1, "Media", "(max-width: 560px)");
            builder.AddComponentParameter(2, "OnChange", EventCallback.Factory.Create<bool>(this, SmallMediaQueryChange));
            builder.CloseComponent();

            builder.OpenComponent<TelerikMediaQuery>(3);
            builder.AddComponentParameter(4, "Media", "(min-width: 560px)");
            builder.AddComponentParameter(5, "OnChange", EventCallback.Factory.Create<bool>(this, LargeMediaQueryChange));
            builder.CloseComponent();

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "navigation");

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "header container");

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "home");
            // Large viewports get inline Home and Location Finder links. Otherwise the slot shows
            // a close button while the drawer is open, or a menu button that opens it.
            if (windowSize == WindowSize.Large)
            {
                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "class", "home");
                builder.AddAttribute(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoHome));
                builder.AddMarkupContent(15, "<span class=\"k-icon k-i-home\"></span>\r\n");
                builder.OpenElement(16, "label");
                builder.AddAttribute(17, "class", "home-text");
                builder.AddContent(18, Lang["Home"].Value);
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(19, "div");
                builder.AddAttribute(20, "class", "location-finder");
                builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, LoadLocationFinder));
                builder.AddMarkupContent(22, "<span class=\"k-icon k-i-map-marker\"></span>\r\n");
                builder.OpenElement(23, "label");
                builder.AddAttribute(24, "class", "location-finder-text");
                builder.AddContent(25, Lang["location_finder"].Value);
                builder.CloseElement();
                builder.CloseElement();
            }
            else if (isDrawerOpen)
            {
                builder.OpenComponent<TelerikButton>(26);
                // Closes by clearing isDrawerOpen rather than calling the drawer. The Expanded
                // parameter then collapses the drawer on the resulting re-render.
                builder.AddComponentParameter(27, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { isDrawerOpen = false; }));
                builder.AddComponentParameter(28, "Icon", SvgIcon.X);
                builder.AddComponentParameter(29, "FillMode", "flat");
                builder.CloseComponent();
            }
            else
            {
                builder.OpenComponent<TelerikButton>(30);
                builder.AddComponentParameter(31, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDrawer));
                builder.AddComponentParameter(32, "Icon", SvgIcon.Menu);
                builder.AddComponentParameter(33, "FillMode", "flat");
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "style", "display: inline-flex; color: white; float: right;");

            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "nav-btns");

            builder.OpenElement(38, "button");
            builder.AddAttribute(39, "id", "culture-en-us");
            builder.AddAttribute(40, "type", "button");
            builder.AddAttribute(41, "class", GetCultureButtonClass(usEnglishName));
            // Each culture button passes its own fixed name to ChangeCulture, which ignores clicks
            // on the already active culture.
            builder.AddAttribute(42, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeCulture(usEnglishName)));
            builder.AddContent(43, "English");
            builder.CloseElement();

            builder.AddMarkupContent(44, "\r\n");

            builder.OpenElement(45, "button");
            builder.AddAttribute(46, "id", "culture-es-us");
            builder.AddAttribute(47, "type", "button");
            builder.AddAttribute(48, "class", GetCultureButtonClass(usSpanishName));
            builder.AddAttribute(49, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeCulture(usSpanishName)));
            builder.AddMarkupContent(50, "Español");
            builder.CloseElement();

            builder.CloseElement();

            // All four conditions must hold for the profile dropdown to render: authenticated, new
            // portal flag on, a loaded profile, and a positive CustomerId.
            if (ProfileService.IsAuthenticated() && useNewCustomerPortal && customerProfile != null && customerProfile.CustomerId > 0)
            {
                builder.OpenComponent<TelerikMenu<MenuItem>>(51);
                builder.AddComponentParameter(52, "Data", menuItems);
                // Renders each menu entry by matching its Text against the keys set in menuItems.
                // The top entry draws an inline SVG icon, and the child entries become Profile and
                // Logout actions with localized labels.
                builder.AddComponentParameter(53, "ItemTemplate", (RenderFragment<MenuItem>)(context => itemBuilder =>
                {
                    if (context.Text == "ProfileDropDown")
                    {
                        itemBuilder.AddMarkupContent(54, "<div class=\"profile-icon\"><svg style=\"fill: white;\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"5 5 576 512\"><path d=\"M399 384.2C376.9 345.8 335.4 320 288 320H224c-47.4 0-88.9 25.8-111 64.2c35.2 39.2 86.2 63.8 143 63.8s107.8-24.7 143-63.8zM0 256a256 256 0 1 1 512 0A256 256 0 1 1 0 256zm256 16a72 72 0 1 0 0-144 72 72 0 1 0 0 144z\"></path></svg></div>");
                    }
                    else if (context.Text == "Profile")
                    {
                        itemBuilder.OpenElement(55, "div");
                        itemBuilder.AddAttribute(56, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, RouteCustomerProfile));
                        itemBuilder.AddContent(57, Lang["my_profile"].Value);
                        itemBuilder.CloseElement();
                    }
                    else if (context.Text == "Logout")
                    {
                        itemBuilder.OpenElement(58, "div");
                        itemBuilder.AddAttribute(59, "onclick", new Action(LogOut));
                        itemBuilder.AddContent(60, Lang["log_out"].Value);
                        itemBuilder.CloseElement();
                    }
                    else
                    {
                        // Fallback for any entry whose Text matches no key, showing the raw text.
                        itemBuilder.OpenElement(61, "div");
                        itemBuilder.AddContent(62, context.Text);
                        itemBuilder.CloseElement();
                    }
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();

            // Overlay drawer whose expanded state is two-way bound to isDrawerOpen. Its template
            // draws fixed Home and Location Finder entries instead of iterating drawerItems.
            builder.OpenComponent<TelerikDrawer<MenuItem>>(63);
            builder.AddComponentParameter(64, "Class", drawerClass);
            builder.AddComponentParameter(65, "Data", drawerItems);
            builder.AddComponentParameter(66, "Mode", DrawerMode.Overlay);
            builder.AddComponentParameter(67, "Expanded", isDrawerOpen);
            // Keeps isDrawerOpen in step when the drawer changes its own state, for example after
            // ToggleAsync, so the header shows the matching button.
            builder.AddComponentParameter(68, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { isDrawerOpen = value; }));
            builder.AddComponentParameter(69, "Template", (RenderFragment<IEnumerable<MenuItem>>)(context => drawerBuilder =>
            {
                drawerBuilder.OpenElement(70, "div");
                drawerBuilder.AddAttribute(71, "class", "k-drawer-items");
                drawerBuilder.AddAttribute(72, "role", "menubar");
                drawerBuilder.AddAttribute(73, "aria-orientation", "vertical");
                drawerBuilder.OpenElement(74, "ul");
                drawerBuilder.AddAttribute(75, "style", "padding: .25rem 0 0 1rem;");

                drawerBuilder.OpenElement(76, "li");
                drawerBuilder.OpenElement(77, "div");
                // Uses the same handlers as the large-screen links. On small viewports they toggle
                // the drawer shut before navigating.
                drawerBuilder.AddAttribute(78, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoHome));
                drawerBuilder.AddAttribute(79, "class", "nav-drawer");
                drawerBuilder.AddMarkupContent(80, "<span class=\"k-icon k-i-home\"></span>\r\n");
                drawerBuilder.OpenElement(81, "label");
                drawerBuilder.AddContent(82, Lang["Home"].Value);
                drawerBuilder.CloseElement();
                drawerBuilder.CloseElement();
                drawerBuilder.CloseElement();

                drawerBuilder.OpenElement(83, "li");
                drawerBuilder.OpenElement(84, "div");
                drawerBuilder.AddAttribute(85, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, LoadLocationFinder));
                drawerBuilder.AddAttribute(86, "class", "nav-drawer");
                drawerBuilder.AddMarkupContent(87, "<span class=\"k-icon k-i-map-marker\"></span>\r\n");
                drawerBuilder.OpenElement(88, "label");
                drawerBuilder.AddContent(89, Lang["location_finder"].Value);
                drawerBuilder.CloseElement();
                drawerBuilder.CloseElement();
                drawerBuilder.CloseElement();

                drawerBuilder.CloseElement();
                drawerBuilder.CloseElement();
            }));
            builder.AddComponentParameter(90, "DrawerContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.AddContent(91, (MarkupString)drawerContent!);
            }));
            // Stores the rendered drawer so ToggleDrawer and LargeMediaQueryChange can call
            // ToggleAsync on it.
            builder.AddComponentReferenceCapture(92, value => drawer = (TelerikDrawer<MenuItem>)value);
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();

            // Inline style block that hides the Telerik menu expand arrow and adjusts menu item
            // font size and padding for the profile dropdown.
            builder.AddMarkupContent(93, "<style>\r\n    .k-menu-expand-arrow {\r\n        display: none;\r\n    }\r\n\r\n    .k-menu-group-md .k-menu-item {\r\n        font-size: 1.1rem;\r\n        padding: 0.25rem;\r\n    }\r\n\r\n    .k-menu-link {\r\n        padding: 0;\r\n    }\r\n</style>");
        }
    }
}
