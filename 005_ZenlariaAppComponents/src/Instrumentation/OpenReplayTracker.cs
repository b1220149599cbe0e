/*
 * Forwards tracking calls to the browser-side OpenReplay object through Blazor JS interop, one
 * JavaScript function per ITracker method. Every method catches any exception, including
 * cancellation, and only logs a warning, so callers see no failure. Setting and clearing the user
 * each also record a matching event through RecordEvent.
 */
using System;
using System.Threading.Tasks;
using Flurl;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;

namespace Zenlaria.App.Components.Instrumentation
{
    /// <summary>
    /// Writing to all underlying functions exposed by open replay on the JSInterop runtime using the extension method
    /// JSRuntimeExtensions 
    /// Different tracker classes exist if we want to write the underlying functions to the various instrumentation services
    /// which must be configured for each tracker class such as new relic.
    /// </summary>
    public class OpenReplayTracker : ITracker
    {
        private readonly IJSRuntime jsRuntime;
        private readonly Microsoft.Extensions.Logging.ILogger logger;

        public OpenReplayTracker(IJSRuntime jsRuntime, Microsoft.Extensions.Logging.ILogger logger)
        {
            // The JS runtime is required, but the logger may be null; every warning goes through
            // logger?. so a null logger just drops it.
            this.jsRuntime = jsRuntime ?? throw new ArgumentNullException(nameof(jsRuntime));
            this.logger = logger;
        }

        public async Task ClearUserInformation(CancellationToken cancellationToken = default)
        {
            try
            {
                // An empty string is passed as the anonymous ID; the event below is recorded only
                // if this call did not throw.
                await jsRuntime.InvokeVoidAsync("window.OpenReplay.setUserAnonymousID", cancellationToken, string.Empty);

                var eventData = new { };
                // RecordEvent handles its own failures, so a failed event is logged with its own
                // message rather than as a failed clear.
                await RecordEvent("ClearUserInformation", eventData, cancellationToken);
            }
            catch (Exception ex)
            {
                logger?.LogWarning(ex, "Failed while trying to clear user information with open replay");
            }
        }

        public async Task SetUserInformation(string userKind, string userName, CancellationToken cancellationToken)
        {
            try
            {
                await jsRuntime.InvokeVoidAsync("window.OpenReplay.setUserID", cancellationToken, userName);
                // The user kind goes through the same metadata call SetMeta uses, under the fixed
                // key userKind; the three calls run in order, and a throw in one skips the rest.
                await jsRuntime.InvokeVoidAsync("window.OpenReplay.setMetadata", cancellationToken, "userKind", userKind);

                var eventData = new { userKind, userName };
                await RecordEvent("SetUserInformation", eventData, cancellationToken);
            }
            catch (Exception ex)
            {
                logger?.LogWarning(ex, "Failed while trying to set user information with open replay");
            }
        }

        public async Task RecordEvent<TEventData>(string eventName, TEventData eventData, CancellationToken cancellationToken)
        {
            try
            {
                await jsRuntime.InvokeVoidAsync("window.OpenReplay.event", cancellationToken, eventName, eventData);
            }
            catch (Exception ex)
            {
                logger?.LogWarning(ex, "Failed while trying to record an event with open replay");
            }
        }

        public async Task SetMeta(string key, string value, CancellationToken cancellationToken)
        {
            try
            {
                await jsRuntime.InvokeVoidAsync("window.OpenReplay.setMetadata", cancellationToken, key, value);
            }
            catch (Exception ex)
            {
                logger?.LogWarning(ex, "Failed while trying to set metadata with open replay");
            }
        }
    }
}
