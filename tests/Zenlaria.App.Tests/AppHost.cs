using System.Net.Http.Json;
using Bunit;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Zenlaria.App.Lms;
using Zenlaria.App.Lms.Core;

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
}
