/*
 * Calls the OFAC search and whitelist endpoints on the related products API. Unlike the other
 * session-based providers here, its requests carry only the bearer token and no x-api-key header.
 * A search is a POST; adding to the whitelist is a PUT to a separate route. Both pass the caller's
 * cancellation token through and deserialize a typed reply.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Flurl.Http;
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models.Ofac;

namespace Zenlaria.App.Lms.Providers
{
    public class OfacProvider : IOfacProvider
    {
        private readonly SessionContext sessionContext;

        public OfacProvider(SessionContext sessionContext)
        {
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }

        /// <summary>
        /// The request object is posted as the JSON body and the reply is read as an
        /// OfacSearchResponse.
        /// </summary>
        public async Task<OfacSearchResponse> Search(OfacSearchRequest request, CancellationToken cancellationToken)
        {
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/ofac/search", false)
                .PostJsonAsync(request, cancellationToken)
                .ReceiveJson<OfacSearchResponse>();
        }
        /// <summary>
        /// Uses PUT rather than POST, so the server route must accept that verb.
        /// </summary>
        public async Task<AddOfacWhitelistResponse> AddWhitelist(AddOfacWhitelistRequest request, CancellationToken cancellationToken)
        {
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/ofac/whitelist", false)
                .PutJsonAsync(request, cancellationToken)
                .ReceiveJson<AddOfacWhitelistResponse>();
        }

    }
}
