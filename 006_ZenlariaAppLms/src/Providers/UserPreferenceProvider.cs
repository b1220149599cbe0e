/*
 * Reads and writes named user preferences through the related products API, sending both the
 * session's API key and its bearer token on each request. The preference name becomes the last
 * path segment, so GetPreference and SetPreference address the same resource: one by GET and one
 * by POST.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;

namespace Zenlaria.App.Lms.Providers
{
    public class UserPreferenceProvider : IUserPreferenceProvider
    {
        private readonly SessionContext sessionContext;

        public UserPreferenceProvider(SessionContext sessionContext)
        {
            if (sessionContext == null)
            {
                throw new ArgumentNullException(nameof(sessionContext));
            }

            this.sessionContext = sessionContext;
        }

        public async Task<UserPreference> GetPreference(string name, CancellationToken cancellation)
        {
            UserPreference userPreference = await sessionContext.RelatedProducts.ApiUrl
            .WithHeader("x-api-key", this.sessionContext.ApiKey)
            .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
            .AppendPathSegment("api/user/preference")
            .AppendPathSegment(name ?? string.Empty)
            .GetJsonAsync<UserPreference>(cancellation);

            return userPreference;
        }

        public async Task<UserPreference> SetPreference(string name, string value, CancellationToken cancellation)
        {
            UserPreference userPreference = await sessionContext.RelatedProducts.ApiUrl
            .WithHeader("x-api-key", this.sessionContext.ApiKey)
            .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
            .AppendPathSegment("api/user/preference")
            .AppendPathSegment(name ?? string.Empty)
            .PostJsonAsync(value, cancellation)
            .ReceiveJson<UserPreference>();
            
            return userPreference;
        }
    }
}
