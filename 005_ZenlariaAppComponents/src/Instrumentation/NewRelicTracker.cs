using System;
using System.Linq;
using System.Threading.Tasks;
using Flurl;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;

namespace Zenlaria.App.Components.Instrumentation
{
    /// <summary>
    /// Writing to all underlying functions exposed by new relic on the JSInterop runtime using the extension method
    /// JSRuntimeExtensions 
    /// Different tracker classes exist if we want to write the underlying functions to the various instrumentation services
    /// which must be configured for each tracker class such as open replay.
    /// </summary>
    public class NewRelicTracker : ITracker
    {
        /// <summary>
        /// Each call goes through browser JS interop, so it only works once the page has a live JS
        /// runtime.
        /// </summary>
        private readonly IJSRuntime jsRuntime;
        private readonly Microsoft.Extensions.Logging.ILogger logger;

        public NewRelicTracker(IJSRuntime jsRuntime, Microsoft.Extensions.Logging.ILogger logger)
        {
            this.jsRuntime = jsRuntime ?? throw new ArgumentNullException(nameof(jsRuntime));
            // Logger may be null; failures are then swallowed silently.
            this.logger = logger;
        }

        public async Task RecordEvent<TEventData>(string eventName, TEventData eventData, CancellationToken cancellationToken)
        {
            try
            {
                // Anonymous object, serialized to JSON for the JS side. Property names become the
                // JS field names.
                var recordEventRequest = new
                {
                    eventName,
                    unixTimestampInMilliseconds = DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds,
                    eventData
                };

                await jsRuntime.InvokeVoidAsync("newrelic.addToTrace", cancellationToken, recordEventRequest);
            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed, so tracking never breaks the caller.
                logger?.LogWarning(ex, "Failed while trying to record event data with newrelic");
            }
        }

        public async Task SetMeta(string key, string value, CancellationToken cancellationToken)
        {
            try
            {
                await jsRuntime.InvokeVoidAsync("newrelic.setCustomAttribute", cancellationToken, key, value);
            }
            catch (Exception ex)
            {
                logger?.LogWarning(ex, "Failed while trying to set meta data with new relic");
            }
        }

        public async Task SetUserInformation(string userKind, string userName, CancellationToken cancellationToken)
        {
            try
            {
                // The "userName" should generally use the domain claim value from when
                // the user authenticated as opposed to user.LogonName.
                await jsRuntime.InvokeVoidAsync("newrelic.setUserId", cancellationToken, userName);
                // Runs only if setUserId succeeded; an earlier failure skips this call and the
                // event below.
                await jsRuntime.InvokeVoidAsync("newrelic.setCustomAttribute", cancellationToken, "userKind", userKind);

                var eventData = new { userKind, userName };
                await RecordEvent("SetUserInformation", eventData, cancellationToken);
            }
            catch (Exception ex)
            {
                logger?.LogWarning(ex, "Failed while trying to set user information with new relic");
            }
        }

        public async Task ClearUserInformation(CancellationToken cancellationToken)
        {
            try
            {
                // An empty id replaces the previous user id in the browser session.
                await jsRuntime.InvokeVoidAsync("newrelic.setUserId", cancellationToken, string.Empty);



                var eventData = new { };
                await RecordEvent("ClearUserInformation", eventData, cancellationToken);
            }
            catch (Exception ex)
            {
                logger?.LogWarning(ex, "Failed while trying to clear user information with new relic");
            }
        }
    }
}
