// Stand-in for the LMS API host and the classic LMS site: one ASP.NET Core app on 127.0.0.1 that
// keeps its data in memory (seeded from seed.json) and answers what the app's providers call.
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace LmsApi;

public static class Program
{
    /// <summary>
    /// Builds the stand-in without starting it, so tests can start it in-process on
    /// http://127.0.0.1:0 and read the bound address from app.Urls after StartAsync.
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ContentRootPath = AppContext.BaseDirectory
        });

        builder.Services.AddSingleton(Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json")));
        builder.Services.AddSingleton<Tokens>();
        builder.Services.AddSingleton<WorkflowQueueSource>();
        builder.Services.AddSignalR();
        builder.Services.AddCors(o => o.AddDefaultPolicy(p => p.SetIsOriginAllowed(_ => true).AllowAnyHeader().AllowAnyMethod().AllowCredentials()));

        var app = builder.Build();
        app.UseCors();
        app.Use(Tokens.RequireBearer);

        ClassicSite.Map(app);
        UserEndpoints.Map(app);
        SystemEndpoints.Map(app);
        CustomerEndpoints.Map(app);
        CustomerSectionEndpoints.Map(app);
        QueueEndpoints.Map(app);
        AdminEndpoints.Map(app);
        DocumentEndpoints.Map(app);
        app.MapHub<OmniaHub>("/hubs/omnia");
        WorkflowHost.WorkflowHostSetup.MapWorkflowHost(app); // workflow host

        return app;
    }

    public static void Main(string[] args) => Build(args).Run();
}
