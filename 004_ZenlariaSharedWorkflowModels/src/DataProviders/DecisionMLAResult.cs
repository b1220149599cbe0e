namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Contains the result response from the Department of Defence Military Lending Act (MLA) evaluation service.
    /// </summary>
    public class DecisionMLAResult
    {
        /// <summary>
        /// Indicates whether the customer has passed the Department of Defence Military Lending Act (MLA) evaluation or not.
        /// </summary>
        public bool? MLAVerificationStatus { get; set; }

    }
}
