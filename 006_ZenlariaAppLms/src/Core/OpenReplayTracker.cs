/*
 * Passes session metadata, user identity and custom events from .NET to the page's
 * window.OpenReplay object through IJSRuntime, one awaited interop call per method.
 */
using System;
using System.Threading.Tasks;
using Microsoft.JSInterop;

namespace Zenlaria.App.Lms.Core
{
    public class OpenReplayTracker
    {
        private readonly IJSRuntime _js;

        public OpenReplayTracker(IJSRuntime js) {
            // Throws at construction so no method later calls through a null runtime.
            _js = js ?? throw new ArgumentNullException(nameof(js));
        }

        public async Task SetApplicationId(Guid applicationId) {
            // Sends the Guid as a string under the fixed key "applicationId", using the same
            // setMetadata function that SetMetadata calls.
            await _js.InvokeVoidAsync("window.OpenReplay.setMetadata", "applicationId", applicationId.ToString());
        }

        // Can be called with the userId when its available.
        public async Task SetUsername(string username) {
            await _js.InvokeVoidAsync("window.OpenReplay.setUserID", username);
        }

        public async Task SetMetadata(string key, string value) {
            await _js.InvokeVoidAsync("window.OpenReplay.setMetadata", key, value);
        }

        // Record string data.
        public async Task RecordEvent(string eventName, string data) {
            await _js.InvokeVoidAsync("window.OpenReplay.event", eventName, data);
        }

        // Record JSON data.
        public async Task RecordEventWithJson<TData>(string eventName, TData data) {
            // The JS interop layer serializes data to JSON, so the script gets a structured value,
            // not text.
            await _js.InvokeVoidAsync("window.OpenReplay.event", eventName, data);
        }
    }
}
