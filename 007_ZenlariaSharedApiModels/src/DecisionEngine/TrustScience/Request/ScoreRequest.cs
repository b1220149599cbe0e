/*
 * Names the customer, store and loan model to score.
 */
namespace Zenlaria.Shared.Api.Models.DecisionEngine.TrustScience.Request
{
    public class ScoreRequest
    {
        public uint CustomerId {  get; set; }

        public uint StoreId { get; set; }

        public uint LoanModelId { get; set; }

    }
}
