/*
 * Registers ITracker as a singleton in two variants: the client one wraps a NewRelicTracker and an
 * OpenReplayTracker, which share one JS runtime and logger, in a MulticastingTracker, while the
 * server one registers a MulticastingTracker with no trackers.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using Zenlaria.App.Components.Instrumentation;

namespace Zenlaria.App.Components;

public static class RegistrationExtensions
{
    public static IServiceCollection AddInstrumentationTracker(this IServiceCollection services)
    {
        services.AddSingleton<ITracker>(sp =>
        {
            // GetService leaves the logger null when no non-generic ILogger is registered, whereas
            // a missing IJSRuntime makes resolution throw.
            var logger = sp.GetService<ILogger>();
            var jsRuntime = sp.GetRequiredService<IJSRuntime>();

            var newRelicTracker = new NewRelicTracker(jsRuntime, logger);
            var openReplayTracker = new OpenReplayTracker(jsRuntime, logger);

            return new MulticastingTracker([
                newRelicTracker,
                openReplayTracker
            ]);
        });

        return services;
    }

    public static IServiceCollection AddInstrumentationTrackerServer(this IServiceCollection services)
    {
        // do nothing since we cannot track on the server
        services.AddSingleton<ITracker>(sp => new MulticastingTracker([]));
        return services;
    }
}
