/*
 * Sends activity-queue requests to the API whose base URL comes from the shared SessionContext,
 * adding the session's API key and bearer token to each call. The assign calls post with no body
 * and only wait for success. The queue listing reads a paged JSON response through a Newtonsoft
 * serializer whose type binder limits "$type" values to action-data types. Each method throws
 * InvalidOperationException before any request is made when the session has no API URL.
 */
using Flurl.Http;
using Flurl.Http.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Threading.Tasks;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Actions;
using Zenlaria.Shared.Api.Models.ActivityQueue;

namespace Zenlaria.App.Lms.Providers
{
    public class ActivityQueueProvider : IActivityQueueProvider
    {
        private readonly SessionContext sessionContext;

        public ActivityQueueProvider(SessionContext sessionContext)
        {
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }
        /// <summary>
        /// Builds api/activityqueue/assign/{topic}/{topicItemId}, with the slot GUID added as a
        /// further segment only when one is given. An empty array appends nothing, so a null slot
        /// with item 42 yields .../assign/{topic}/42.
        /// </summary>
        public async Task Assign(ActivityTopic topic, uint topicItemId, Guid? slotGuid, uint? userId)
        {
            var apiUrl = sessionContext.RelatedProducts.ApiUrl
                ?? throw new InvalidOperationException("No zenlaria api url could be found.");

            await apiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                .AppendPathSegment($"api/activityqueue/assign")
                .AppendPathSegment(topic)
                .AppendPathSegment(topicItemId)
                .AppendPathSegments(slotGuid.HasValue ? new object[] { slotGuid.Value } : Array.Empty<object>())
                .SetQueryParam("userId", userId)
                .PostAsync();
        }

        public async Task AssignNext()
        {
            var apiUrl = sessionContext.RelatedProducts.ApiUrl
                ?? throw new InvalidOperationException("No zenlaria api url could be found.");

            await apiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                .AppendPathSegment($"api/activityqueue/assign/next")
                .PostAsync();
        }

        /// <summary>
        /// Page and page size travel as path segments, so page 2 with size 25 gives
        /// api/activityqueue/2/25. The request-level serializer replaces the client's default for
        /// this call only, so the polymorphic action data in the response is resolved with
        /// actionDataSettings.
        /// </summary>
        public async Task<ActivityQueueResponse> GetQueueItems(uint page, uint pageSize)
        {
            var apiUrl = sessionContext.RelatedProducts.ApiUrl
                ?? throw new InvalidOperationException("No zenlaria api url could be found.");

            return await apiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                .AppendPathSegment($"api/activityqueue")
                .AppendPathSegment(page)
                .AppendPathSegment(pageSize)
                .ConfigureRequest(settings => settings.JsonSerializer = new NewtonsoftJsonSerializer(actionDataSettings))
                .GetJsonAsync<ActivityQueueResponse>();
        }

        /// <summary>The action arguments are read by their "$type", bound only to action-data classes.</summary>
        private static readonly JsonSerializerSettings actionDataSettings = new() { TypeNameHandling = TypeNameHandling.Auto, SerializationBinder = new ActionDataBinder() };

        /// <summary>
        /// A type name that resolves to a type not implementing IActionData makes BindToType throw.
        /// The whole queue response then fails to deserialize rather than building that object.
        /// </summary>
        private class ActionDataBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = base.BindToType(assemblyName, typeName);
                return typeof(IActionData).IsAssignableFrom(type) ? type : throw new JsonSerializationException($"Type '{typeName}' is not an action.");
            }
        }
    }
}
