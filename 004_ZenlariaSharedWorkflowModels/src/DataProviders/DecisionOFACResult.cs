namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Contains the OFAC verification result of a customer.
    /// </summary>
    public class DecisionOFACResult
    {
        /// <summary>
        /// Indicates whether the customer has passed the OFAC verification or not.
        /// </summary>
        public bool? OFACVerificationStatus { get; set; }
    }
}
