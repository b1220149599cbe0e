using System;
using System.Threading.Tasks;
using Flurl.Http;
using Flurl.Http.Configuration;
using Newtonsoft.Json;
using Zenlaria.App.Lms.Core;

namespace Zenlaria.App.Lms.Providers
{
    /// <summary>
    /// Sends exceptions to the server's error log through the same authenticated API as the other
    /// providers.
    /// </summary>
    public class ErrorProvider
    {
        private readonly SessionContext sessionContext;

        #region Constructor

        public ErrorProvider(SessionContext sessionContext)
            => this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));

        /// <summary>
        /// The Exception object itself is serialized as the body, so only members the JSON
        /// serializer can write get sent (members that throw when read, or loop, are skipped).
        /// </summary>
        public async Task LogError(Exception exception)
         => await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/Error/Save")
                .ConfigureRequest(s => s.JsonSerializer = new NewtonsoftJsonSerializer(new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, Error = (_, e) => e.ErrorContext.Handled = true }))
                .PostJsonAsync(exception);

        # endregion
    }

}
