/*
 * Calls bank-related endpoints of the session's API with the session API key and bearer token: an
 * account check, a bank-name lookup by routing number, a token exchange and a bank-info lookup.
 * Each method awaits a single request and returns its body, parsed as JSON except for the bank
 * name.
 */
using Flurl;
using Flurl.Http;
using System;
using System.Threading.Tasks;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models.Bank;
using Zenlaria.Shared.Api.Models.Bank.OmniaPay;

namespace Zenlaria.App.Lms.Providers
{
    public class BankProvider : IBankProvider
    {
        private readonly SessionContext sessionContext;

        public BankProvider(SessionContext sessionContext)
        {
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }

        /// <summary>
        /// Routing and account numbers travel as request headers on a POST with no body, and the
        /// JSON reply is parsed into the query results.
        /// </summary>
        public async Task<VeriStopQueryResults> VeriStopQuery(string routingNumber, string accountNumber, uint? storeId)
        {
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
                .WithHeader("routingNumber", routingNumber)
                .WithHeader("accountNumber", accountNumber)
                .AppendPathSegment("api/veristop/query")
                .PostAsync()
                .ReceiveJson<VeriStopQueryResults>();
        }

        /// <summary>
        /// Routing number and store id form the last two path segments, as in
        /// .../BankName/{routingNumber}/12. The raw response body is returned as the name, with no
        /// JSON parsing.
        /// </summary>
        public async Task<string> GetBankName(string routingNumber, uint storeId)
        {
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
                .AppendPathSegment("api/Customer/Banks/BankName")
                .AppendPathSegment(routingNumber)
                .AppendPathSegment(storeId)
                .GetStringAsync();
        }

        /// <summary>
        /// The token id is appended as a path segment, and the JSON reply becomes the token
        /// response.
        /// </summary>
        public async Task<BankTokenResponse> TokenizeFinixBank(string tokenId)
        {
            BankTokenResponse response = await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
                .AppendPathSegment("/api/Customer/Banks/TokenizeFinixBank")
                .AppendPathSegment(tokenId)
                .GetJsonAsync<BankTokenResponse>();

            return response;
        }

        /// <summary>
        /// No parameters are sent beyond the session headers, and the JSON body is returned as
        /// parsed.
        /// </summary>
        public async Task<OmniaPayBankInfo> GetOmniaPayBankInfo()
        {
            var response = await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
                .AppendPathSegment("api/Customer/Banks/GetOmniaPayBankInfo")
                .GetJsonAsync<OmniaPayBankInfo>();

            return response;
        }
    }
}
