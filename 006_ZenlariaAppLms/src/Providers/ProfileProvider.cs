/*
 * Handles login and per-user data such as system info, nav menu, messages, style preferences,
 * named preferences and group domains. The class keeps no state: every method is given the product
 * URL, the API key and, after login, the bearer token, instead of reading them from a
 * SessionContext. Login returns the AuthenticationResponse that the other calls then need for
 * their auth argument. Only GetNavMenuConfig swallows failures; every other call passes Flurl's
 * exceptions on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Flurl.Http;
using Zenlaria.App.Lms.Models;
using Zenlaria.Shared.Api.Models.User;
using System.Text.Json;
using Zenlaria.App.Lms.Core;
using Microsoft.Extensions.Configuration;

namespace Zenlaria.App.Lms.Providers
{
    public class ProfileProvider
    {
        public async Task<AuthenticationResponse?> Login(string userName, string password, string productUrl, string apiKey)
        {
            // The anonymous object is serialized with the property names userName and password,
            // which make up the login body.
            var authRequest = new { userName, password };

            // The leading slash in the segment does not double up with the base URL, because Flurl
            // joins segments with one separator. No bearer header is sent, since the caller has no
            // token yet.
            return await productUrl
               .WithHeader("x-api-key", apiKey)
               .AppendPathSegment("/api/authenticate/authenticateV2", false)
               .PostJsonAsync(authRequest)
               .ReceiveJson<AuthenticationResponse>();
        }
        public async Task<User?> GetUserSystemInfo(string productUrl, string apiKey, string auth)
        {
            return await productUrl
               .WithHeader("x-api-key", apiKey)
               .WithHeader("Authorization", $"Bearer {auth}")
               .AppendPathSegment("/api/User/GetSystemInfo", false)
               .GetJsonAsync<User>();
        }

       
        public async Task<List<DrawerItem>> GetNavMenuConfig(string cultureName, string productUrl, string apiKey, string auth)
        {
            try
            {
                // The culture name becomes the last path segment, for example
                // api/User/GetNavMenuConfig/en-US.
                return await productUrl
                   .WithHeader("x-api-key", apiKey)
                   .WithHeader("Authorization", $"Bearer {auth}")
                   .AppendPathSegment("/api/User/GetNavMenuConfig", false)
                   .AppendPathSegment(cultureName, false)
                   .GetJsonAsync<List<DrawerItem>>();
            }
            catch
            {
                // Any failure, including a network error or a bad reply, yields an empty menu
                // rather than an exception, so callers cannot tell a failure from a user with no
                // items.
                return new List<DrawerItem>();
            }
        }
     
        public async Task<List<CompanyMessage>> GetSystemMessage(string productUrl, string apiKey, string auth)
        {
            return await productUrl
                .WithHeader("x-api-key", apiKey)
                .WithHeader("Authorization", $"Bearer {auth}")
                .AppendPathSegment("/api/User/GetSystemMessage")
                .GetJsonAsync<List<CompanyMessage>>();
        }

        public async Task<List<LmsStylePreference>> GetLmsStylePreferences(string productUrl, string apiKey, string auth)
        {
            return await productUrl
                .WithHeader("x-api-key", apiKey)
                .WithHeader("Authorization", $"Bearer {auth}")
                .AppendPathSegment($"api/user/GetLmsStylePreferences")
                .GetJsonAsync<List<LmsStylePreference>>();
        }

        /// <summary>
        /// The preferences list is posted as JSON and the reply body is not read, so only a thrown
        /// exception reports a failure.
        /// </summary>
        public async Task SaveLmsStylePreferences(string productUrl, string apiKey, string auth, List<LmsStylePreference> preferences)
        {
            await productUrl
                .WithHeader("x-api-key", apiKey)
                .WithHeader("Authorization", $"Bearer {auth}")
                .AppendPathSegment($"api/user/SaveLmsStylePreferences")
                .PostJsonAsync(preferences);
        }

        public async Task<UserPreference> GetPreference(string productUrl, string apiKey, string auth, string name)
        {
            // A null name is replaced by an empty string before it is added to the path.
            return await productUrl
               .WithHeader("x-api-key", apiKey)
               .WithHeader("Authorization", $"Bearer {auth}")
               .AppendPathSegment("api/user/preference")
               .AppendPathSegment(name ?? "")
               .GetJsonAsync<UserPreference>();
        }

        /// <summary>
        /// The value string is posted as a JSON string body, and the stored preference comes back
        /// from the server.
        /// </summary>
        public async Task<UserPreference> SetPreference(string productUrl, string apiKey, string auth, string name, string value)
        {
            return await productUrl
                .WithHeader("x-api-key", apiKey)
                .WithHeader("Authorization", $"Bearer {auth}")
                .AppendPathSegment("api/user/preference")
                .AppendPathSegment(name ?? "")
                .PostJsonAsync(value)
                .ReceiveJson<UserPreference>();
        }

        public async Task<UserData> GetUserData(string productUrl, string apiKey, string auth, string cultureName, string preferenceName)
        {
            // Culture and preference name are added as two segments, for example
            // api/user/GetUserData/en-US/{preferenceName}. Unlike the preference methods, there is
            // no null guard here.
            return await productUrl
                .WithHeader("x-api-key", apiKey)
                .WithHeader("Authorization", $"Bearer {auth}")
                .AppendPathSegment("api/user/GetUserData")
                .AppendPathSegment(cultureName)
                .AppendPathSegment(preferenceName)
                .GetJsonAsync<UserData>();
        }

        /// <summary>
        /// The only method in this class that takes a cancellation token and passes it through to
        /// the request.
        /// </summary>
        public async Task<List<GroupDomain>> GetUserGroupDomains(string productUrl, string apiKey, string auth, CancellationToken cancellationToken)
        {
            return await productUrl
                .WithHeader("x-api-key", apiKey)
                .WithHeader("Authorization", $"Bearer {auth}")
                .AppendPathSegment("/api/User/GetUserGroupDomains", false)
                .GetJsonAsync<List<GroupDomain>>(cancellationToken);
        }
    }
}
