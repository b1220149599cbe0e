/*
 * Wraps the decision engine endpoints of the related-products API: reading the products offered
 * for a loan application now and previously, checking whether a customer needs a rescore, looking
 * up a decision engine log id and triggering a rescore. Every call builds a fresh request from the
 * SessionContext's API URL, key and bearer token, so the methods share no state beyond that
 * context and need no call order. The int that GetDecisionEngineLogId returns fits RunRescore's
 * decisionEngineLogId parameter.
 */
using System.Threading.Tasks;
using Flurl.Http;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Lms.Providers
{
    public class DecisionEngineProvider : IDecisionEngineProvider
    {
        private readonly SessionContext sessionContext;

        public DecisionEngineProvider(SessionContext sessionContext)
        {
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }

        /// <summary>
        /// The application id is its own path segment, e.g. 17 gives
        /// api/DecisionEngine/FromApplication/17.
        /// </summary>
        public async Task<DecisionEngineProductOffered[]> GetDecisionEngineProductsOffered(uint loanApplicationId)
            => await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/DecisionEngine/FromApplication")
                .AppendPathSegment(loanApplicationId)
                .GetJsonAsync<DecisionEngineProductOffered[]>();

        public async Task<DecisionEngineProductOffered[]> GetPreviousDecisionEngineProductsOffered(uint loanApplicationId)
            => await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/DecisionEngine/PreviousFromApplication")
                .AppendPathSegment(loanApplicationId)
                .GetJsonAsync<DecisionEngineProductOffered[]>();

        /// <summary>
        /// Unlike the two methods above, the ids go in customerId and companyId request headers,
        /// not the path, so the URL is the same for every customer.
        /// </summary>
        public async Task<bool> GetDecisionEngineRescoreFlag(uint customerId, uint companyId)
            => await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .WithHeader("customerId", customerId)
                .WithHeader("companyId", companyId)
                .AppendPathSegment("api/DecisionEngine/RequiresRescore")
                .GetJsonAsync<bool>();

        public async Task<int> GetDecisionEngineLogId(uint customerId, uint companyId)
            => await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .WithHeader("customerId", customerId)
                .WithHeader("companyId", companyId)
                .AppendPathSegment("api/DecisionEngine/DecisionEngineLogId")
                .GetJsonAsync<int>();

        /// <summary>
        /// Both ids travel as headers on a GET, and the int in the reply is returned as is.
        /// </summary>
        public async Task<int> RunRescore(int decisionEngineLogId, int loanId)
            => await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .WithHeader("decisionEngineLogId", decisionEngineLogId)
                .WithHeader("loanId", loanId)
                .AppendPathSegment("api/DecisionEngine/RunRescore")
                .GetJsonAsync<int>();
    }
}
