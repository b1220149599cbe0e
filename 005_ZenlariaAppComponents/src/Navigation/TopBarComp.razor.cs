/*
 * Renders the top navigation bar: an optional scrolling banner of company messages, an optional
 * brand area, a production banner, a customer search box and a Telerik menu. OnInitializedAsync
 * builds the menu data, measures the window through JavaScript, reloads User from IUserService and
 * sets the production fields, and the render methods then read those fields. BuildRenderTree wraps
 * RenderTopBar in a TelerikRootComponent, and RenderMenuItem draws each menu entry, turning the
 * "customer-popup" item into a nested CustomerComp. Typing updates query, and submitting the form
 * runs Search.
 */
using System.Net;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Navigation;
public class TopBarComp : ComponentBase
{
    /// <summary>
    /// One flat menu entry. ParentId links a child to its parent's Id, and Url becomes the anchor's
    /// href when set.
    /// </summary>
    public class MenuItem
    {
        public int Id { get; set; } = 0;
        public int? ParentId { get; set; } = null;
        public string? Text { get; set; }
        public string? Url { get; set; }
        public string? Icon { get; set; }
        public List<MenuItem> Items { get; set; }
    }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    [Inject]
    private NavigationManager? NavigationManager { get; set; }

    [Inject]
    private IUserService UserService { get; set; }

    [Inject]
    private IActivityQueueService ActivityQueueService { get; set; }

    [Inject]
    private IJSRuntime Js { get; set; }

    [Parameter]
    public EventCallback<string> UrlChanged { get; set; }

    [Parameter]
    public EventCallback<string> CustomerQueryChanged { get; set; }

    [Parameter]
    public EventCallback<string> ReportQueryChanged { get; set; }

    [Parameter]
    public User User { get; set; }

    [Parameter]
    public List<RecentCustomer>? RecentCustomers { get; set; }

    [Parameter]
    public List<CompanyMessage>? CompanyMessages { get; set; }

    [Parameter]
    public int WindowsSizeToCollapse { get; set; }

    /// <summary>
    /// Filled by GenerateMenuData during initialization and passed to the Telerik menu as its Data.
    /// </summary>
    private List<MenuItem> menuData = new List<MenuItem>();

    /// <summary>
    /// Rebuilt in RenderTopBar from CompanyMessages on each render that has messages. It holds
    /// HTML, not plain text.
    /// </summary>
    private string message;

    /// <summary>
    /// Bound to the search input on every keystroke and read by Search.
    /// </summary>
    private string query;

    /// <summary>
    /// Used as the navbar background. It stays empty unless initialization detects production.
    /// </summary>
    private string bgColor = string.Empty;

    private bool isProd = false;

    /// <summary>
    /// Version text for the production banner, built only when isProd is set.
    /// </summary>
    private string ltVer;

    /// <summary>
    /// Set once during initialization from the measured window width. Later resizes do not change
    /// it.
    /// </summary>
    private bool showBrand = false;

    protected override async Task OnInitializedAsync()
    {
        // Runs before the first await, so menuData is filled before the first render, which Blazor
        // can start while the JavaScript call is still pending.
        GenerateMenuData();
        // Calls the page's getMediaSize function and reads only Width from the result. With
        // WindowsSizeToCollapse left at 0, any positive width shows the brand.
        WindowSize size = await Js.InvokeAsync<WindowSize>("getMediaSize");
        if (size.Width > WindowsSizeToCollapse)
        {
            showBrand = true;
        }
        // Replaces the User passed by the parent with the service's user. A render during the
        // earlier await still sees the parent's value, and a later parameter update from the
        // parent sets it again.
        User = await UserService.GetUser();
        // Both checks must pass: IsZenlariaUser must be exactly true and IsProd must convert to
        // true. Otherwise isProd stays false, bgColor stays empty and ltVer stays unset.
        if (User.IsZenlariaUser == true && Convert.ToBoolean(User.IsProd))
        {
            isProd = true;
            Version version = UserService.GetAssemblyVersion();
            // Revision counts two-second steps after the day offset given by Build. For example,
            // Build 10 and Revision 30 give the base date plus 10 days and 60 seconds.
            DateTime compileDate = new DateTime(2000, 1, 1).Add(new TimeSpan(TimeSpan.TicksPerDay * version.Build + // days since 1 January 2000
                    TimeSpan.TicksPerSecond * 2 * version.Revision));
            ltVer = "ZENLARIA V:" + version.ToString() + " D:" + compileDate.ToString("G");
            bgColor = "red";
        }
    }

    /// <summary>
    /// Menu texts come from the localizer at this moment. RenderMenuItem later compares them with
    /// the same resource keys, so both places must use matching keys.
    /// </summary>
    private void GenerateMenuData()
    {
        // Main Menu Data
        menuData = new List<MenuItem>()
        {
            new MenuItem()
            {
                // Items 1 to 3 are top level. Item 4 names 1 as its ParentId, so it appears as a
                // child of Customers, and RenderMenuItem recognizes it by the literal text
                // "customer-popup".
                Id = 1,
                Text = Lang["Customers"]
            },
            new MenuItem()
            {
                Id = 2,
                Text = Lang["Contact Us"],
                Url = "http://www.lender-portal.example/contact"
            },
            new MenuItem()
            {
                Id = 3,
                Text = Lang["Help"],
                Url = "/classic/tools/help",
            },

            new MenuItem()
            {
                Id = 4,
                ParentId = 1,
                Text = "customer-popup"
            }
        };
    }

    /// <summary>
    /// Blank or null input does nothing. Other input is trimmed and escaped, so "  Smith &amp; Co "
    /// becomes Query=Smith%20%26%20Co. NavigateTo with forceLoad false stays inside the Blazor
    /// router, and replace false adds a browser history entry.
    /// </summary>
    private void Search()
    {
        query = query?.Trim();
        if (string.IsNullOrWhiteSpace(query))
        {
            return;
        }
        string encodedQuery = Uri.EscapeDataString(query);
        string uri = "/nav/customernew/search?Query=" + encodedQuery;
        NavigationManager?.NavigateTo(uri, false, false);
    }

    /// <summary>
    /// Awaited, so the click's event callback completes, and the component re-renders, only after
    /// the service call finishes.
    /// </summary>
    private async Task AssignNext()
    {
        await ActivityQueueService.AssignNext();
    }

    /// <summary>
    /// Sequence numbers 0 to 71 are fixed literals shared across BuildRenderTree, RenderTopBar and
    /// RenderMenuItem. The diff relies on each source position keeping its number, so new elements
    /// need new unused literals, not computed ones.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikRootComponent>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)RenderTopBar);
        builder.CloseComponent();
        builder.AddMarkupContent(70, "\r\n\r\n");
        // Page styles for the marquee and the Telerik menu classes. The label starts offset by its
        // container's full width and slides left by its own width over 30 seconds, repeating
        // without end.
        builder.AddMarkupContent(71, "<style>\r\n\r\n    .marquee-container {\r\n        display: flex;\r\n        width: 100%;\r\n        padding: 0.2em 0 0.2em 0;\r\n        background-color: #f5f4f5;\r\n        border-left: solid 1px #000;\r\n        border-right: solid 1px #000;\r\n    }\r\n\r\n    .marquee {\r\n        margin: 0 auto;\r\n        width: 100%;\r\n        white-space: nowrap;\r\n        overflow: hidden;\r\n        will-change: transform;\r\n        transform: translateZ(0);\r\n    }\r\n\r\n    .marquee-label {\r\n        font-size: 16px;\r\n        display: inline-block;\r\n        padding-left: 100%;\r\n        animation: marquee 30s linear infinite;\r\n    }\r\n\r\n    @keyframes marquee {\r\n        0% {\r\n            transform: translate(0, 0);\r\n        }\r\n\r\n        100% {\r\n            transform: translate(-100%, 0);\r\n        }\r\n    }\r\n\r\n    .k-menu-expand-arrow {\r\n        display: none;\r\n    }\r\n\r\n    .k-menu:not(.k-context-menu) > .k-item {\r\n        color: var(--font-color-1);\r\n    }\r\n\r\n    .k-in.k-link.k-menu-link {\r\n        display: block;\r\n    }\r\n\r\n    .k-item.k-menu-item {\r\n        color: var(--font-color-1);\r\n        border-right: 1px solid white;\r\n    }\r\n\r\n        .k-item.k-menu-item.k-last {\r\n            border-right: none;\r\n        }\r\n\r\n    .k-popup.k-menu-popup {\r\n        background-color: var(--color-1);\r\n        box-shadow: rgb(0 0 0 / 35%) 0px 10px 10px;\r\n        color: var(--font-color-1);\r\n        border-radius: 0 4px 4px 4px;\r\n        list-style-type: none;\r\n        margin: 0;\r\n        padding: 0;\r\n        border: none;\r\n        width: 14rem;\r\n    }\r\n\r\n        .k-popup.k-menu-popup ul {\r\n            margin: 0;\r\n        }\r\n\r\n        .k-popup.k-menu-popup li {\r\n            color: var(--font-color-1);\r\n            display: inline-block;\r\n            height: 100%;\r\n            padding: 0;\r\n            vertical-align: top;\r\n        }\r\n\r\n    .k-group.k-menu-group .k-item.k-menu-item .k-in.k-link:hover {\r\n        color: var(--font-color-1);\r\n        background-color: var(--color-1);\r\n    }\r\n\r\n    .k-popup.k-menu-popup .k-link {\r\n        background-color: var(--color-1);\r\n        color: var(--font-color-1);\r\n        border: none;\r\n    }\r\n\r\n    .k-popup.k-menu-popup .k-item.k-menu-item {\r\n        border: none;\r\n    }\r\n\r\n    .action-section .k-in.k-link.k-menu-link {\r\n        margin: 0;\r\n        padding: 0;\r\n    }\r\n\r\n    .k-menu-popup .k-in.k-link.k-menu-link {\r\n        padding-inline-end: 0;\r\n        padding-left: 0;\r\n    }\r\n</style>");
    }

    private void RenderTopBar(RenderTreeBuilder builder)
    {
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "top-row");
        builder.AddAttribute(4, "style", "padding-left: 0 !important; border-bottom: none;");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "navbar navbar-dark");
        // With bgColor empty, this writes "background-color: " with no value.
        builder.AddAttribute(7, "style", "background-color: " + bgColor);
        // The marquee container is rendered only when at least one company message exists, so a
        // null or empty list leaves it out.
        if (CompanyMessages != null && CompanyMessages.Count > 0)
        {
            // Reset here so repeated renders do not append the same messages again.
            message = "";
            for (int i = 0; i < CompanyMessages.Count; i++)
            {
                if (i > 0)
                {
                    message += "&emsp;&emsp;";
                }
                // Message text and author names are HTML-encoded, while the bold span and the
                // separators are literal markup. Two messages "Hi" by A and "Bye" by B give "Hi -
                // <span…>A</span>&emsp;&emsp;Bye - <span…>B</span>".
                message = message + WebUtility.HtmlEncode(CompanyMessages[i].Message) + " - <span style='font-weight: bold;'>" + WebUtility.HtmlEncode(CompanyMessages[i].FullName) + "</span>";
            }
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "id", "marquee-container");
            builder.AddAttribute(10, "class", "marquee-container");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "marquee");
            builder.OpenElement(13, "label");
            builder.AddAttribute(14, "class", "marquee-label");
            // Cast to MarkupString so the span and &emsp; entities render as HTML, not as visible
            // text.
            builder.AddContent(15, (MarkupString)message);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "container-fluid");
        // An empty box sized by its inline style, kept only on windows wider than
        // WindowsSizeToCollapse at startup.
        if (showBrand)
        {
            builder.AddMarkupContent(18, "<div class=\"navbar-brand\" style=\"width: 15rem; height: 3rem;\"></div>");
        }
        // Shown only when initialization set isProd, which also made bgColor red and built ltVer.
        if (isProd)
        {
            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "prod-banner");
            builder.AddAttribute(21, "style", "text-align:center;");
            builder.OpenElement(22, "span");
            builder.AddAttribute(23, "style", "color:#ffffff;");
            builder.AddMarkupContent(24, "<span style=\"font-size:12pt; display: block; font-weight: bold;\">PRODUCTION APPLICATION</span>\r\n                            ");
            builder.OpenElement(25, "span");
            builder.AddAttribute(26, "style", "font-size:8pt; display: block;");
            // AddContent encodes text, so this placeholder shows as the literal characters
            // "&nbsp;" and not as a space.
            builder.AddContent(27, string.IsNullOrWhiteSpace(ltVer) ? "&nbsp;" : ltVer);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.OpenElement(28, "div");
        builder.AddAttribute(29, "style", "float: right;");
        builder.OpenElement(30, "div");
        builder.AddAttribute(31, "style", "display: none");
        builder.OpenComponent<TelerikButton>(32);
        builder.AddAttribute(33, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, AssignNext));
        builder.AddAttribute(34, "ChildContent", (RenderFragment)(buttonBuilder => buttonBuilder.AddContent(35, "Ready")));
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(36, "\r\n                    ");
        // Submitting the form, for example by pressing Enter in the input, runs Search with the
        // current query.
        builder.OpenElement(37, "form");
        builder.AddAttribute(38, "onsubmit", EventCallback.Factory.Create<EventArgs>(this, Search));
        builder.AddAttribute(39, "method", "post");
        builder.AddAttribute(40, "style", "display:inline-block;");
        builder.OpenElement(41, "span");
        builder.AddAttribute(42, "class", "k-textbox k-input k-item-text input-padding search-box telerik-blazor k-input-solid k-rounded-md k-input-md");
        builder.OpenElement(43, "input");
        builder.AddAttribute(44, "type", "text");
        builder.AddAttribute(45, "placeholder", Lang["Customer Search"].Value);
        builder.AddAttribute(46, "class", "k-input-inner");
        // The value attribute and the oninput binder below form a two-way binding.
        // SetUpdatesAttributeName tells the renderer that the input event updates "value", so the
        // typed text and query stay in step.
        builder.AddAttribute(47, "value", BindConverter.FormatValue(query));
        builder.AddAttribute(48, "oninput", EventCallback.Factory.CreateBinder(this, value => query = value, query));
        builder.SetUpdatesAttributeName("value");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(49, "\r\n                    ");
        builder.OpenElement(50, "div");
        builder.AddAttribute(51, "style", "display: inline-flex;");
        // Draws the flat menuData as a menu, nesting each item under the item whose Id matches its
        // ParentId. Every item goes through RenderMenuItem.
        builder.OpenComponent<TelerikMenu<MenuItem>>(52);
        builder.AddAttribute(53, "Data", menuData);
        builder.AddAttribute(54, "ItemTemplate", (RenderFragment<MenuItem>)(item => itemBuilder => RenderMenuItem(itemBuilder, item)));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Items are matched in this order: Help or Contact Us by their localized text, then any item
    /// without a parent, then the "customer-popup" child. A child item with other text renders
    /// nothing.
    /// </summary>
    private void RenderMenuItem(RenderTreeBuilder builder, MenuItem item)
    {
        if (item.Text == Lang["Help"].Value || item.Text == Lang["Contact Us"].Value)
        {
            // Only a CompanyId of exactly 279 hides these two links. If User is null, the
            // comparison is null != 279, which is true, so the links still render.
            if (User?.CompanyId != 279)
            {
                builder.OpenElement(55, "div");
                builder.OpenElement(56, "a");
                builder.AddAttribute(57, "href", item.Url);
                builder.AddAttribute(58, "style", "text-decoration: none; color: var(--font-color-1);");
                builder.AddContent(59, item.Text);
                builder.CloseElement();
                builder.CloseElement();
            }
        }
        else if (!item.ParentId.HasValue)
        {
            // Covers the Customers item. Its Url is null, so Blazor leaves out the href attribute
            // and the anchor shows only its text.
            builder.OpenElement(60, "div");
            builder.OpenElement(61, "a");
            builder.AddAttribute(62, "href", item.Url);
            builder.AddAttribute(63, "style", "text-decoration: none; color: var(--font-color-1);");
            builder.AddContent(64, item.Text);
            builder.CloseElement();
            builder.CloseElement();
        }
        else if (item.Text == "customer-popup")
        {
            builder.OpenElement(65, "div");
            builder.AddAttribute(66, "class", "action-section");
            // Passes the parent's UrlChanged callback through unchanged, along with
            // RecentCustomers, so URL changes raised by CustomerComp reach this component's
            // parent.
            builder.OpenComponent<CustomerComp>(67);
            builder.AddAttribute(68, "UrlChanged", EventCallback.Factory.Create<string>(this, UrlChanged));
            builder.AddAttribute(69, "RecentCustomers", RecentCustomers);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
