using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using Bunit;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Lms;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Lms.Shared;

// The app keeps some state in statics (Flurl's settings, the rules cache): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenlaria.App.Tests;

/// <summary>
/// Starts the stand-in LMS API on a free 127.0.0.1 port and builds bUnit contexts with the app's
/// own service registration pointed at it.
/// </summary>
public sealed class AppHost : IAsyncLifetime
{
    public WebApplication Api { get; private set; }
    public string ApiUrl { get; private set; }

    public async Task InitializeAsync()
    {
        Api = LmsApi.Program.Build(["--urls=http://127.0.0.1:0", "--AppUrl=http://localhost"]);
        await Api.StartAsync();
        ApiUrl = Api.Urls.First();
    }

    public async Task DisposeAsync() => await Api.DisposeAsync();

    /// <summary>Signs in on the classic sign-in page and answers the hand-off guid.</summary>
    public async Task<string> SignInOnClassicPage(string username, string password)
    {
        using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        var response = await http.PostAsync($"{ApiUrl}/logon.aspx", new FormUrlEncodedContent(
            new Dictionary<string, string> { ["username"] = username, ["password"] = password }));
        return response.Headers.Location?.Segments.Last();
    }

    /// <summary>
    /// A context with the app's services, prepared as the app's start prepares them; when a user
    /// is given, the browser storage holds that user's token as it does after the hand-off.
    /// </summary>
    public async Task<BunitContext> CreateContext(string username = null, string password = null)
    {
        var context = new BunitContext();
        context.JSInterop.Mode = JSRuntimeMode.Loose;
        if (username != null)
        {
            var guid = await SignInOnClassicPage(username, password);
            using var http = new HttpClient();
            var handoff = await http.GetFromJsonAsync<HandoffAnswer>($"{ApiUrl}/api/authenticate/handoff/Lms/{guid}");
            context.JSInterop.Setup<string>("localStorage.getItem", "jwt").SetResult(handoff.Jwt);
            context.JSInterop.Setup<string>("localStorage.getItem", "username").SetResult(username);
        }
        context.Services.AddSingleton<IConfiguration>(new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string> { ["ProductsUrl"] = $"{ApiUrl}/products.json" })
            .Build());
        Startup.AddAppServices(context.Services, "http://localhost/");
        await context.Services.GetRequiredService<SessionContext>().Prepare();
        return context;
    }

    private sealed record HandoffAnswer(string Jwt);

    /// <summary>Renders the body inside the app's MainLayout, as the router does.</summary>
    public static IRenderedComponent<MainLayout> InLayout(BunitContext context, RenderFragment body)
    {
        context.JSInterop.Setup<WindowSize>("getMediaSize").SetResult(new WindowSize { Width = 1600, Height = 900 });
        return context.Render<MainLayout>(p => p.Add(l => l.Body, body));
    }

    /// <summary>Renders a page, with at most one parameter, inside the app's MainLayout.</summary>
    public static IRenderedComponent<MainLayout> InLayout<TPage>(BunitContext context, string parameter = null, object value = null) where TPage : IComponent
        => InLayout(context, Page<TPage>(parameter, value));

    public static RenderFragment Page<TPage>(string parameter = null, object value = null) where TPage : IComponent => b =>
    {
        b.OpenComponent<TPage>(0);
        if (parameter != null) b.AddComponentParameter(1, parameter, value);
        b.CloseComponent();
    };

    /// <summary>The browser store holds no saved panel layout, so the customer page reads the shipped CustCompConfig.json files.</summary>
    public static void ShippedPanelLayouts(BunitContext context)
    {
        var wwwroot = Path.Combine(Path.GetDirectoryName(SourceFile())!, "../../006_ZenlariaAppLms/src/wwwroot");
        context.JSInterop.Setup<string>("CustCompConfig.get").SetResult(File.ReadAllText(Path.Combine(wwwroot, "CustCompConfig.json")));
        context.JSInterop.Setup<string>("BusinessCustCompConfig.get").SetResult(File.ReadAllText(Path.Combine(wwwroot, "BusinessCustCompConfig.json")));
    }

    private static string SourceFile([CallerFilePath] string path = "") => path;

    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    /// <summary>The app's text for a resource key.</summary>
    public static string Text(BunitContext context, string key) => context.Services.GetRequiredService<IStringLocalizer<Lang>>()[key];

    /// <summary>Chooses an option (by its text, or by its value) once the list holds it, again when a render replaced the select.</summary>
    public static void Pick<TComponent>(IRenderedComponent<TComponent> view, string selector, string text = null, string value = null) where TComponent : IComponent
        => view.WaitForAssertion(() =>
        {
            var select = view.Find(selector);
            select.Change(select.QuerySelectorAll("option").First(o => text == null ? o.GetAttribute("value") == value : o.TextContent.Trim() == text).GetAttribute("value"));
        }, Wait);

    /// <summary>Waits for what the stand-in stored: polled, as storing renders nothing that a render-driven wait would see.</summary>
    public static Task Eventually(Action assertion) => Eventually(() => { assertion(); return Task.CompletedTask; });

    /// <summary>The same for a check that asks the stand-in through the app's own services.</summary>
    public static async Task Eventually(Func<Task> assertion)
    {
        for (var tries = 0; ; tries++)
        {
            try { await assertion(); return; }
            catch (Exception) when (tries < 100) { await Task.Delay(100); }
        }
    }

    /// <summary>Sets an input once it is rendered (re-found on each try, as the forms re-render).</summary>
    public static void Set<TComponent, T>(IRenderedComponent<TComponent> view, string selector, T value) where TComponent : IComponent
        => view.WaitForAssertion(() => view.Find(selector).Change(value), Wait);
}
