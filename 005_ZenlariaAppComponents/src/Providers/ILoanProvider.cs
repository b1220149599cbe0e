using Zenlaria.Shared.Api.Models.Loan;

namespace Zenlaria.App.Components.Providers
{
    /// <summary>
    /// Defines the contract for retrieving <see cref="Loan"/>.
    /// </summary>
    public interface ILoanProvider
    {
        /// <summary>
        /// Returns populated <see cref="Loan"/> from <see cref="ICacheable{TKey,TValue}"/> cache.
        /// </summary>
        Task<Zenlaria.Shared.Api.Models.Loan.Loan> Get(uint transactionHeaderId);
        /// <summary>
        /// Gets all loans for given customer
        /// </summary>
        Task<List<LoanListItem>> GetAllForCustomer(uint customerId, bool includeInactive = false);
        /// <summary>
        /// Returns a uint, so the caller must decide how a missing previous loan is shown.
        /// </summary>
        Task<uint> GetPreviousLoanId(uint companyId, uint customerId);
        /// <summary>
        /// Lists the loan models available to the given store.
        /// </summary>
        Task<IEnumerable<StoreLoanModelInfo>> GetLoanModelsForStore(uint storeId);
        /// <summary>
        /// The disbursement and funding queue calls take no filter and cover every item.
        /// </summary>
        Task<List<DisbursementQueueItem>> GetDisbursementQueueItems();
        Task<FundingQueueStatus[]> GetFundingQueueStatuses();
        /// <summary>
        /// Several funding queue ids are batched into one partner payment, and the new batch id is
        /// returned.
        /// </summary>
        Task<uint> PostPartnerPaymentBatch(uint partnerId, uint [] loanFundingQueueIds);
    }
}
