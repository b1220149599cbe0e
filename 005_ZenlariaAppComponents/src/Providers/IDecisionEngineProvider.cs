using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.Providers
{
    /// <summary>
    /// Defines the contract for retrieving decision engine products for this customer and company
    /// </summary>
    public interface IDecisionEngineProvider
    {
        /// <summary>
        /// Assigns the internal loan object the list of Products that the decision engine recommended to the customer.
        /// </summary>
        Task<DecisionEngineProductOffered[]> GetDecisionEngineProductsOffered(uint loanApplicationId);
        /// <summary>
        /// Returns the offers from an earlier decision engine run for the same application, so they
        /// can be set beside the current offers.
        /// </summary>
        Task<DecisionEngineProductOffered[]> GetPreviousDecisionEngineProductsOffered(uint loanApplicationId);
        /// <summary>
        /// The rescore flag is looked up per customer and company pair rather than per loan
        /// application.
        /// </summary>
        Task<bool> GetDecisionEngineRescoreFlag(uint customerId, uint companyId);
        /// <summary>
        /// Retrieves the most recent decision engine result for a loan application.
        /// </summary>
        ///<param name="customerId">The ID of the customer associated with the decision engine result.</param>
        /// <param name="companyId">The ID of the company associated with the decision engine result.</param>
        /// <returns>
        /// A task that represents the asynchronous operation. The task result contains the ID of the most recent decision engine result.
        /// Returns a value of 0 if no decision engine log id is returned.
        /// </returns>
        Task<int> GetDecisionEngineLogId(uint customerId, uint companyId);
        /// <summary>
        /// Takes the log id from GetDecisionEngineLogId, which is 0 when no result exists, so check
        /// for 0 before calling this.
        /// </summary>
        Task<int> RunRescore(int decisionEngineLogId, int loanId);
    }
}
