/*
 * Boots the Blazor WebAssembly client. Main mounts App and HeadOutlet, then has Startup register
 * Flurl's handler factory and every injected service and load the workflow configuration. It
 * builds the host and awaits SessionContext.Prepare before the first render. The two SignalR hub
 * factories read their API address from SessionContext, so they work only after Prepare has run.
 * AppJavascript puts browser localStorage and page-level JavaScript functions behind typed async
 * methods.
 */
using Flurl.Http.Configuration;
using Microsoft.JSInterop;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Flurl.Http;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Zenlaria.App.Components;
using Zenlaria.App.Components.Actions;
using Zenlaria.App.Components.OmniaSignaling;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ServiceLock;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Workflow;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Lms.Providers;
using Zenlaria.App.Lms.Services;

namespace Zenlaria.App.Lms;

public class Program
{
    public static async Task Main(string[] args)
    {
        var builder = WebAssemblyHostBuilder.CreateDefault(args);
        // '#app' is a CSS selector for the host element that App replaces, and 'head::after'
        // appends HeadOutlet's title and meta output to the end of the document head.
        builder.RootComponents.Add<App>("#app");
        builder.RootComponents.Add<HeadOutlet>("head::after");

        // Services must be registered before Build, because the collection is fixed once the host
        // exists. SetupComponentWorkflow only touches static configuration and needs no container.
        Startup.AddAppServices(builder.Services, builder.HostEnvironment.BaseAddress);
        Startup.SetupComponentWorkflow();

        var host = builder.Build();
        // Prepare is awaited before RunAsync so that anything reading SessionContext during the
        // first render finds it filled in; an exception here stops startup.
        await host.Services.GetRequiredService<SessionContext>().Prepare();
        await host.RunAsync();
    }
}

/// <summary>
/// Each method is one JS interop round trip. localStorage.getItem yields null for a missing key, so
/// the getters can return null. The other calls need functions of those names in the page's global
/// scope, or the call throws.
/// </summary>
public class AppJavascript
{
    private readonly IJSRuntime jsRuntime;

    public AppJavascript(IJSRuntime jsRuntime)
    {
        this.jsRuntime = jsRuntime ?? throw new ArgumentNullException(nameof(jsRuntime));
    }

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
    /// Decodes the token without checking its signature or lifetime and returns its jti claim.
    /// Blank input returns an empty string, while a non-blank string that is not a well-formed JWT
    /// makes ReadJwtToken throw. The work runs synchronously.
    /// </summary>
    public async Task<string> GetJti(string jwt)
    {
        if (string.IsNullOrWhiteSpace(jwt))
        {
            return string.Empty;
        }

        var handler = new JwtSecurityTokenHandler();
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
/// Flurl builds its clients on this handler. Each setting is applied only where the runtime accepts
/// it, so the same code runs in the browser and in other hosts.
/// </summary>
public class HttpClientFactoryForBlazor : DefaultHttpClientFactory
{
    public override HttpMessageHandler CreateMessageHandler()
    {
        var handler = new HttpClientHandler();
        // Setting UseCookies can throw PlatformNotSupportedException; the catch leaves the
        // handler's default in place.
        try { handler.UseCookies = false; }
        catch (PlatformNotSupportedException) { }
        // With automatic redirects off, 3xx responses reach the caller as they are instead of
        // being followed.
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
    /// Sets up Flurl and registers every service the app's pages and components inject; the tests
    /// build the same.
    /// The hub connections are made when first asked for, after SessionContext.Prepare has read the
    /// products document.
    /// </summary>
    public static void AddAppServices(IServiceCollection services, string baseAddress)
    {
        // This is Flurl's global configuration, so it applies to every Flurl call in the process,
        // not only those made through this container.
        FlurlHttp.Configure(settings => settings.HttpClientFactory = new HttpClientFactoryForBlazor());
        // Relative requests on the injected HttpClient resolve against the address the app was
        // served from.
        services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(baseAddress) });
        services.AddLocalization();
        services.AddInstrumentationTracker();
        services.AddScoped<AppJavascript>();
        services.AddScoped<SessionContext>();
        services.AddScoped<SessionExtender>();
        services.AddScoped<IProductsProvider, ProductsProvider>();
        services.AddScoped<ProfileProvider>();
        services.AddScoped<HandoffProvider>();
        services.AddScoped<ErrorProvider>();
        services.AddScoped<CustomerProvider>();
        services.AddScoped<StoreProvider>();
        services.AddScoped<PhoneVerifyProvider>();
        services.AddScoped<RulesProvider>();
        services.AddScoped<IActivityQueueProvider, ActivityQueueProvider>();
        services.AddScoped<IAppointmentProvider, AppointmentProvider>();
        services.AddScoped<IBankProvider, BankProvider>();
        services.AddScoped<IBlackBookProvider, BlackBookProvider>();
        services.AddScoped<IChangeLogProvider, ChangeLogProvider>();
        services.AddScoped<ICommunicationProvider, CommunicationProvider>();
        services.AddScoped<ICustomFieldProvider, CustomFieldProvider>();
        services.AddScoped<IDecisionEngineProvider, DecisionEngineProvider>();
        services.AddScoped<IDocumentProvider, DocumentProvider>();
        services.AddScoped<ILoanApplicationProvider, LoanApplicationProvider>();
        services.AddScoped<ILoanProvider, LoanProvider>();
        services.AddScoped<INoteProvider, NoteProvider>();
        services.AddScoped<IOfacProvider, OfacProvider>();
        services.AddScoped<IPlaidProvider, PlaidProvider>();
        services.AddScoped<IReportProvider, ReportProvider>();
        services.AddScoped<ISFTPDataProvider, SFTPDataProvider>();
        services.AddScoped<IServiceLockProvider, ServiceLockProvider>();
        services.AddScoped<ISystemProvider, SystemProvider>();
        services.AddScoped<ITeamProvider, TeamProvider>();
        services.AddScoped<IUserPreferenceProvider, UserPreferenceProvider>();
        services.AddScoped<IUserProvider, UserProvider>();
        services.AddScoped<IWorkflowDefinitionProvider, WorkflowDefinitionProvider>();
        services.AddScoped<IWorkflowMessageSender, WorkflowMessageSender>();
        services.AddScoped<IWorkflowProvider, WorkflowProvider>();
        services.AddScoped<IWorkflowStepProvider, WorkflowStepProvider>();
        services.AddScoped<IActivityQueueService, ActivityQueueService>();
        services.AddScoped<ICustomerService, CustomerService>();
        services.AddScoped<IErrorService, ErrorService>();
        services.AddScoped<IPhoneVerificationService, PhoneVerificationService>();
        services.AddScoped<IProcessEventService, ProcessEventService>();
        services.AddScoped<IReportService, ReportService>();
        services.AddScoped<IRulesService, RulesService>();
        services.AddScoped<IStoreService, StoreService>();
        services.AddScoped<ISystemRequiredFieldsService, SystemRequiredFieldsService>();
        services.AddScoped<ISystemService, SystemService>();
        services.AddScoped<IUserService, UserService>();
        services.AddScoped<ServiceResourceLocker>();
        services.AddScoped<WorkflowNavigator>();
        services.AddActions();
        // Transient, so every resolution builds a new hub connection that has not been started.
        // OmniaSignalingConnection is scoped, which in WebAssembly means one instance for the
        // app's lifetime.
        services.AddTransient(sp => new WorkflowConnection(BuildHub(sp, "hubs/workflow")));
        services.AddScoped(sp => new OmniaSignalingConnection(BuildHub(sp, "hubs/omnia")));
    }

    /// <summary>
    /// Joins the path onto the API address by standard Uri rules. A base ending in /api/ gives
    /// /api/hubs/workflow, but a base ending in /api with no slash replaces that segment and gives
    /// /hubs/workflow. Automatic reconnect retries after 0, 2, 10 and 30 seconds, then gives up.
    /// </summary>
    private static HubConnection BuildHub(IServiceProvider sp, string path) =>
        new HubConnectionBuilder()
            .WithUrl(new Uri(new Uri(sp.GetRequiredService<SessionContext>().RelatedProducts.ApiUrl), path))
            .WithAutomaticReconnect()
            .Build();

    /// <summary>
    /// Both calls are made only for their effect on static WorkflowConfiguration; their return
    /// values are discarded.
    /// </summary>
    public static void SetupComponentWorkflow()
    {
        WorkflowConfiguration.GetComponentConfigurationInformation();
        WorkflowConfiguration.GetConditions();
    }
}
