using Flurl.Http.Configuration;
using Microsoft.JSInterop;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;

namespace Zenlaria.App.Lms;

/// <summary>
/// Wraps browser JavaScript calls: localStorage reads and writes under fixed keys, plus page
/// helpers that must already be defined on the page.
/// </summary>
public class AppJavascript
{
    private readonly IJSRuntime jsRuntime;

    public AppJavascript(IJSRuntime jsRuntime)
    {
        this.jsRuntime = jsRuntime ?? throw new ArgumentNullException(nameof(jsRuntime));
    }

    /// <summary>
    /// localStorage.getItem yields null when the key was never set, so callers of the getters must
    /// handle null.
    /// </summary>
    public async Task<string> GetCulture()
    {
        return await jsRuntime.InvokeAsync<string>("localStorage.getItem", "culture");
    }

    public async Task SetCulture(string cultureName)
    {
        await jsRuntime.InvokeVoidAsync("localStorage.setItem", "culture", cultureName);
    }

    public async Task<string> GetJwt()
    {
        return await jsRuntime.InvokeAsync<string>("localStorage.getItem", "jwt");
    }

    public async Task SetJwt(string token)
    {
        await jsRuntime.InvokeVoidAsync("localStorage.setItem", "jwt", token);
    }

    public async Task<string> GetUsername()
    {
        return await jsRuntime.InvokeAsync<string>("localStorage.getItem", "username");
    }

    public async Task SetUsername(string userName)
    {
        await jsRuntime.InvokeVoidAsync("localStorage.setItem", "username", userName);
    }

    public async Task ScrollTo(string selector)
    {
        await jsRuntime.InvokeVoidAsync("scrollToFirstMatch", selector);
    }

    public async Task ReloadPage()
    {
        await jsRuntime.InvokeVoidAsync("window.location.reload");
    }

    public async Task MaskInput(string elementId, string pattern)
    {
        await Task.CompletedTask;
    }

    /// <summary>
    /// An empty or whitespace token gives an empty string without parsing; a malformed token makes
    /// ReadJwtToken throw.
    /// </summary>
    public async Task<string> GetJti(string jwt)
    {
        if (string.IsNullOrWhiteSpace(jwt))
        {
            return string.Empty;
        }

        var handler = new JwtSecurityTokenHandler();
        // Only parses the token; the signature and lifetime are not validated here.
        var jwtSecurityToken = handler.ReadJwtToken(jwt);
        return jwtSecurityToken.Id;
    }

    public async Task SetForceLanguage(string language)
    {
        await jsRuntime.InvokeVoidAsync("localStorage.setItem", "forceLanguage", language);
    }

    public async Task<string> GetForceLanguage()
    {
        return await jsRuntime.InvokeAsync<string>("localStorage.getItem", "forceLanguage");
    }

    public async Task SetStyles(string styles)
    {
        await jsRuntime.InvokeVoidAsync("setStyles", styles);
    }

    public async Task SetColorMode(string colorMode)
    {
        await jsRuntime.InvokeVoidAsync("switchColorMode", colorMode);
    }

    public async Task LoadPaylianceIframeListener(Zenlaria.Shared.Api.Models.Card.Payliance.Config config)
    {
        await jsRuntime.InvokeVoidAsync("configurePaylianceIframe", config);
    }
}

/// <summary>
/// Builds the handler behind Flurl clients so the browser, not the handler, governs cookies and
/// redirects.
/// </summary>
public class HttpClientFactoryForBlazor : DefaultHttpClientFactory
{
    public override HttpMessageHandler CreateMessageHandler()
    {
        var handler = new HttpClientHandler();
        // Some platforms throw PlatformNotSupportedException for this setter, so the exception is
        // swallowed and defaults stay.
        try { handler.UseCookies = false; }
        catch (PlatformNotSupportedException) { }
        // Each setting is guarded by its Supports flag, because setting it where unsupported
        // throws.
        if (handler.SupportsRedirectConfiguration) handler.AllowAutoRedirect = false;
        if (handler.SupportsAutomaticDecompression)
        {
            try { handler.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate; }
            catch (PlatformNotSupportedException) { }
        }
        return handler;
    }
}

public static class Startup
{
    /// <summary>
    /// Both configuration calls are made once at startup, in this order.
    /// </summary>
    public static void SetupComponentWorkflow()
    {
        WorkflowConfiguration.GetComponentConfigurationInformation();
        WorkflowConfiguration.GetConditions();
    }
}
