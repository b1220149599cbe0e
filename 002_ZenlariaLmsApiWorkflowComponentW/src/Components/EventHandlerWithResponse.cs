/*
 * Base class for component events whose result is fetched later over HTTP. CheckForResponse asks
 * the workflow API once for the response stored under an event guid. WaitForResponse polls
 * CheckForResponse until it gets a result or reaches the retry limit.
 */
using Flurl.Http;
using Newtonsoft.Json;
using Serilog;
using System.Net.Http;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{

    /// <summary>
    /// Base class of a component event that expects a response
    /// </summary>
    public abstract class EventHandlerWithResponse<T> : ComponentEventHandler, IExpectsResponse<T> where T : IEventResponse
    {

        /// <inheritdoc/>
        public async Task<T?> CheckForResponse(uint workflowId, string apiUrl, string apiKey, string authToken, Guid eventGuid)
        {
            // The API key and the bearer token are sent as headers. The request path is built from
            // the workflow id and the event guid.
            var response = await apiUrl.WithHeader("x-api-key", apiKey).WithHeader("Authorization", $"Bearer {authToken}").AppendPathSegment($"/api/workflow/{workflowId}/GetWorkflowEventResponse/{eventGuid}").GetStringAsync(default, HttpCompletionOption.ResponseContentRead);
            if (response == null)
            {
                return default;
            }
            // The response body is deserialized as JSON into T.
            return JsonConvert.DeserializeObject<T>(response);
        }

        /// <inheritdoc/>
        public async Task<T?> WaitForResponse(uint workflowId, string apiUrl, string apiKey, string authToken, Guid eventGuid, uint maxRetries = 5)
        {
            T? result = default;
            uint retryCount = 0;
            // A maxRetries of 0 makes no request and returns default. With the default of 5, up to
            // five requests are made, and each empty result is followed by a 5-second wait,
            // including the last one.
            while (result == null && retryCount < maxRetries)
            {
                result = await this.CheckForResponse(eventGuid: eventGuid, workflowId: workflowId, apiUrl: apiUrl, apiKey: apiKey, authToken: authToken);
                retryCount++;
                if (result == null)
                {
                    await Task.Delay(5000);
                }
            }
            return result;
        }
    }
}
