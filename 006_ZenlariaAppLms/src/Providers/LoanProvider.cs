/*
 * Wraps the loan endpoints of the related products API for the current session. Every call starts
 * from the API base URL held by SessionContext and adds the API key and bearer token as they stand
 * at call time, so a token replaced on the session is used from the next request on. Each method
 * builds a path under api/loan (api/Customer for store loan models) and deserializes the JSON
 * reply. Funding queue statuses are the one piece of cached state, and that cache is static, so it
 * is shared by every instance.
 */
using Flurl.Http;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models.Loan;

namespace Zenlaria.App.Lms.Providers
{
    /// <summary>
    /// Requires a SessionContext that supplies the API URL, the API key and the authentication
    /// token for each request.
    /// </summary>
    public class LoanProvider : ILoanProvider
    {
        private readonly SessionContext sessionContext;
        /// <summary>
        /// Static, so the first successful GetFundingQueueStatuses call fills it for every
        /// LoanProvider in the process, whatever session later asks.
        /// </summary>
        private static FundingQueueStatus[]? fundingQueueStatuses;

        public LoanProvider(SessionContext sessionContext)
        {
            // A missing session fails here, at construction, rather than later as a null reference
            // inside a request chain.
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }

        /// <summary>
        /// Gets all of a customers loans
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="includeInactive"></param>
        /// <returns></returns>
        public async Task<List<LoanListItem>> GetAllForCustomer(uint customerId, bool includeInactive = false)
        {
            // For customerId 42 with includeInactive true the path is api/loan/42/True, because
            // the bool is written in its string form; the default false gives api/loan/42/False.
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/loan", false)
                .AppendPathSegment(customerId, false)
                .AppendPathSegment(includeInactive, false)
                .GetJsonAsync<List<LoanListItem>>();
        }


        /// <summary>
        /// The single id becomes the only segment after api/loan, and the reply is read as one full
        /// Loan rather than list items.
        /// </summary>
        public async Task<Zenlaria.Shared.Api.Models.Loan.Loan> Get(uint transactionHeaderId)
        {
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/loan", false)
                .AppendPathSegment(transactionHeaderId, false)
                .GetJsonAsync<Zenlaria.Shared.Api.Models.Loan.Loan>();
        }

        /// <summary>
        /// Gets the LoanHeaderID of the most current loan that is a child of another psa
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public async Task<uint> GetPreviousLoanId(uint companyId, uint customerId)
        {
            // The path is api/loan/{companyId}/{customerId}, the same two-segment shape as
            // GetAllForCustomer. Only the text of the second segment tells them apart, so argument
            // order matters here.
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/loan", false)
                .AppendPathSegment(companyId, false)
                .AppendPathSegment(customerId, false)
                .GetJsonAsync<uint>();
        }

        /// <summary>
        /// Gets the disbursement queue items
        /// </summary>
        /// <returns></returns>
        public async Task<List<DisbursementQueueItem>> GetDisbursementQueueItems()
        {
            // The trailing slash in "api/loan/" does not double up, because Flurl joins segments
            // with a single separator.
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/loan/", false)
                .AppendPathSegment("disbursements", false)
                .GetJsonAsync<List<DisbursementQueueItem>>();
        }

        /// <summary>
        /// Creates a partner payment batch and returns its id
        /// </summary>
        /// <param name="partnerId"></param>
        /// <param name="loanFundingQueueIds"></param>
        /// <returns></returns>
        public async Task<uint> PostPartnerPaymentBatch(uint partnerId, uint[] loanFundingQueueIds)
        {
            // Partner id and queue ids travel together in one request body, so the whole batch is
            // created by a single POST.
            var batchRequest = new CreatePartnerPaymentBatchRequest(partnerId, loanFundingQueueIds);

            // The reply is read as raw text rather than JSON, because the batch id arrives as a
            // bare number in the body.
            var response = await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/loan/disbursements/createbatch", false)
                .PostJsonAsync(batchRequest)
                .ReceiveString();

            // A body of 17 yields batch id 17. An empty body, a negative number, anything above
            // uint.MaxValue, or any non-numeric text falls through to the exception.
            if (uint.TryParse(response, out uint batchId))
            {
                return batchId;
            }
            throw new Exception($"Failed to create partner payment batch.");
        }

        /// <summary>
        /// Gets the funding queue status lists
        /// </summary>
        /// <returns></returns>
        public async Task<FundingQueueStatus[]> GetFundingQueueStatuses()
        {
            // Only the first call, or a call after a failed fetch, goes to the server; after that
            // the same array instance is returned to every caller, so changing its contents
            // changes it for all of them.
            if (fundingQueueStatuses == null)
            {
                fundingQueueStatuses = await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/loan/", false)
                .AppendPathSegment("fundingqueuestatuses", false)
                .GetJsonAsync<FundingQueueStatus[]>();
            }

            // Covers a reply whose JSON body is null, which would otherwise leave the cache empty
            // and hand null to the caller.
            if (fundingQueueStatuses == null)
            {
                throw new InvalidOperationException("Could not retrieve funding queue statuseus.");
            }

            return fundingQueueStatuses;
        }


        /// <summary>
        /// Gets store loan models (non-inactive).
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public async Task<IEnumerable<StoreLoanModelInfo>> GetLoanModelsForStore(uint storeId)
        {
            // The reply is deserialized as an array and returned as IEnumerable. The request goes
            // to api/Customer/GetActiveStoreLoanModels/{storeId}, not to the loan routes.
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/Customer", false)
                .AppendPathSegment("GetActiveStoreLoanModels", false)
                .AppendPathSegment(storeId, false)
                .GetJsonAsync<StoreLoanModelInfo[]>();
        }

    }
}
