/*
 * Exchanges a handoff token for an LMS session by calling the authenticate handoff endpoint with
 * only the API key, and turns any failure into null.
 */
using Flurl.Http;
using System.Threading;
using System.Threading.Tasks;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Lms.Models;

namespace Zenlaria.App.Lms.Providers
{
    public class HandoffProvider
    {
        private readonly SessionContext sessionContext;

        #region Constructor

        public HandoffProvider(SessionContext sessionContext)
            => this.sessionContext = sessionContext ?? throw new System.ArgumentNullException(nameof(sessionContext));

        #endregion

        #region Methods

        public async Task<LmsHandoffResponse> LmsHandoff(string token, CancellationToken cancellation)
        {
            try
            {
                // No Authorization header is added; besides the API key, the request carries only
                // the token, as a path segment.
                var response = await this.sessionContext.RelatedProducts.ApiUrl
                    .WithHeader("x-api-key", this.sessionContext.ApiKey)
                    .AppendPathSegment("api/authenticate/handoff/Lms")
                    .AppendPathSegment(token)
                    .GetJsonAsync<LmsHandoffResponse>(cancellation);

                if (response is null || response.Jwt is null || response.Handoff is null)
                {
                    return default;
                }

                return response;
            }
            catch
            {
                // Any exception, cancellation included, ends up here, so null stands for network
                // errors, error statuses and incomplete replies alike.
                return default;
            }
        }
        #endregion
    }
}
