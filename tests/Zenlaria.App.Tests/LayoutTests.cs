/*
 * Drives the application's main layout with bUnit. Each test asks the shared AppHost fixture for a
 * context, either signed in or anonymous, and renders a page inside the layout with InLayout.
 * Lookups are retried with WaitForAssertion because the layout fills in after asynchronous API
 * calls. Effects that leave no trace in the markup are checked on the API host's own services,
 * Store and Tokens, and Eventually polls those until the write lands. Contexts are disposed per
 * test, but the fixture and its data are shared by the whole class.
 */
using System.Globalization;
using System.Text;
using System.Text.Json;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;
using LmsApi;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Lms.Pages;
using Zenlaria.App.Lms.Shared;
using HomePage = Zenlaria.App.Lms.Pages.Index;

using static Zenlaria.App.Tests.AppHost;

namespace Zenlaria.App.Tests;

/// <summary>Session extend and expiry warning, and the layout.</summary>
public class LayoutTests(AppHost host) : IClassFixture<AppHost>
{
    /// <summary>
    /// Timeout for every wait in this class. A lookup made once, without waiting, would race the
    /// renders that follow API responses.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Resolved from the API host's container on each use, so assertions read what the API handlers
    /// wrote rather than anything the app context holds.
    /// </summary>
    private Store Store => host.Api.Services.GetRequiredService<Store>();

    [Fact]
    public async Task ContinuingFromTheExpiryWarningRenewsTheTokenAtTheApi()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var session = context.Services.GetRequiredService<SessionContext>();
        // Captured before the dialog is used, so a renewal shows up as a different token on the
        // same SessionContext.
        var token = session.AuthenticationToken;
        var layout = InLayout(context, _ => { });
        var dialog = layout.FindComponent<LogoutWarningDialog>();

        // StartTimer is called through InvokeAsync so it runs on the renderer's dispatcher. The
        // primary button is then waited for because it renders after the warning opens.
        await layout.InvokeAsync(() => dialog.Instance.StartTimer(30));
        dialog.WaitForElement("button.btn-primary").Click();

        layout.WaitForAssertion(() => Assert.NotEqual(token, session.AuthenticationToken), Wait);
        // The renewed token must resolve to user id 1 at the API's Tokens service, which shows it
        // was issued for the signed-in user. Its expiration must also lie more than ten minutes
        // ahead.
        Assert.Equal(1u, host.Api.Services.GetRequiredService<Tokens>().UserIdOf(session.AuthenticationToken));
        Assert.True(session.AuthenticationExpiration > DateTime.UtcNow.AddMinutes(10));
    }

    [Fact]
    public async Task HomeShowsMenuAndCompanyMessageAndTheMenuOpensClassicPagesInTheFrame()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var navigation = context.Services.GetRequiredService<NavigationManager>();
        // The address is set before rendering because the home page builds the frame's src from
        // it. The route part arrives as IframeUrl, and the query "?x=1" must come through, giving
        // loans/payments.aspx?x=1 on the API address.
        navigation.NavigateTo("/classic/loans/payments?x=1");

        var layout = InLayout(context, Page<HomePage>("IframeUrl", "loans/payments"));

        layout.WaitForAssertion(() => Assert.Equal($"{host.ApiUrl}/loans/payments.aspx?x=1", layout.Find("#lmsiframe").GetAttribute("src")), Wait);
        Assert.Contains("System maintenance is planned for Sunday night.", layout.Find(".marquee-label").TextContent);
        Assert.DoesNotContain("Expired notice", layout.Markup);
        // Both menu clicks sit in WaitForAssertion, so a lookup that fails before the menu has
        // loaded is retried. Picking the link to loans/list.aspx must end at
        // nav/classic/loans/list, with .aspx dropped.
        layout.WaitForAssertion(() => layout.FindAll("#main-nav li").First(li => li.TextContent.Trim() == "Loans").Click(), Wait);
        layout.WaitForAssertion(() => layout.Find("#main-nav a[href='loans/list.aspx']").Click(), Wait);
        layout.WaitForAssertion(() => Assert.Equal("http://localhost/nav/classic/loans/list", navigation.Uri), Wait);
    }

    [Theory]
    [InlineData("nav/classic/loans/list?x=1", "http://localhost/classic/loans/list?x=1")]
    [InlineData("nav/https://elsewhere.example/page?x=1", "http://localhost/")]
    [InlineData("some/page.aspx?y=2", "http://localhost/classic/some/page.aspx?y=2")]
    public async Task NavAndUnknownAddressesAreRedirected(string address, string expected)
    {
        await using var context = await host.CreateContext();
        var navigation = context.Services.GetRequiredService<NavigationManager>();
        navigation.NavigateTo("/" + address);

        // PageRoute is the address without "nav/" and without its query, so
        // "nav/classic/loans/list?x=1" passes "classic/loans/list". The expected URI still ends in
        // "?x=1", so the query must come from the current URI. An outside address must end at the
        // root, and any other address goes to CatchAll, which must prefix /classic/.
        if (address.StartsWith("nav/"))
            context.Render<NavigationIntermediate>(p => p.Add(n => n.PageRoute, address[4..].Split('?')[0]));
        else
            context.Render<CatchAll>();

        Assert.Equal(expected, navigation.Uri);
    }

    [Fact]
    public async Task ColourModeSwitchAppliesAndStoresDarkMode()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var layout = InLayout(context, _ => { });

        layout.WaitForAssertion(() => Assert.Equal("Alex Admin", layout.Find(".profile-menu li").TextContent.Trim()), Wait);
        layout.WaitForAssertion(() => layout.Find(".profile-menu li").Click(), Wait);
        layout.WaitForElement(".color-mode-switch input").Change(true);

        // Saving the preference renders nothing, so the stand-in is polled.
        await Eventually(() => Assert.Contains(Store.Table<StoredPreference>("userPreferences").All(), p => p.UserId == 1 && p.Name == "Color Mode" && p.Value == "Dark"));
        // The JS call is checked as well, since the mode is switched through JS while the
        // preference is stored by the API.
        Assert.Contains(context.JSInterop.Invocations["switchColorMode"], i => (string)i.Arguments[0] == "Dark");
    }

    [Fact]
    public async Task ChosenLanguageIsKeptAndTheMenuComesInThatLanguage()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var navigation = context.Services.GetRequiredService<NavigationManager>();

        // The select's effect is checked only as the culture name handed to blazorCulture.set. The
        // test therefore sets CurrentCulture itself below before rendering the menu.
        context.Render<LanguageSelect>().Find("select").Change("es-US");
        Assert.Equal("es-US", context.JSInterop.VerifyInvoke("blazorCulture.set").Arguments[0]);

        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("es-US");
        try
        {
            var layout = InLayout(context, _ => { });
            layout.WaitForAssertion(() => Assert.Contains(layout.FindAll("#main-nav li"), li => li.TextContent.Trim() == "Préstamos"), Wait);
        }
        finally
        {
            // Restored in finally, so a failed assertion cannot leave es-US as the culture for
            // later code on this thread.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public async Task RecentCustomersFromTheClassicCookieAreListedInTheTopBar()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        // The JS mock answers getCookie only for this exact argument: "recentCustomer " followed
        // by the Base64 of "cid:1 uid:1 sid:10" with padding removed. The answer is Base64 of a
        // JSON array holding one recent customer, id 7.
        var cookie = "recentCustomer " + Convert.ToBase64String(Encoding.UTF8.GetBytes("cid:1 uid:1 sid:10")).Replace("=", "");
        context.JSInterop.Setup<string>("getCookie", cookie).SetResult(Convert.ToBase64String(
            JsonSerializer.SerializeToUtf8Bytes(new[] { new RecentCustomer { CustomerId = 7, CustomerName = "Pat Recent" } })));
        context.Services.GetRequiredService<NavigationManager>().NavigateTo("/classic/customer/default");
        var layout = InLayout(context, Page<HomePage>("IframeUrl", "customer/default"));
        layout.WaitForElement("#lmsiframe");

        // The static reader is called directly on the layout's dispatcher once the frame exists,
        // instead of waiting for the page to trigger it.
        await layout.InvokeAsync(HomePage.GetRecentCustCookieValue);

        layout.WaitForAssertion(() => Assert.Contains(layout.FindAll(".action-section a"), a => a.TextContent == "Pat Recent" && a.GetAttribute("href").Contains('7')), Wait);
    }

    [Fact]
    public async Task AFailingPageShowsTheSupportMessageAndIsReportedToTheApi()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");

        // The page throws while initializing. The layout must contain the failure, show the
        // support message with the session id as correlation id, and report the exception to the
        // API for user 1.
        var layout = InLayout(context, Page<FailingPage>());

        layout.WaitForAssertion(() => Assert.Contains("Please contact support.", layout.Find(".component-fail").TextContent), Wait);
        Assert.Contains("Correlation ID: " + context.Services.GetRequiredService<SessionContext>().SessionId, layout.Find(".component-fail").TextContent);
        await Eventually(() => Assert.Contains(Store.Table<ErrorRecord>("errors").All(),
            e => e.UserId == 1 && (string)e.Exception["Message"] == "The page failed."));
    }

    private sealed class FailingPage : ComponentBase
    {
        protected override void OnInitialized() => throw new InvalidOperationException("The page failed.");
    }
}
