namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines the result from the provider defining if custom bank verification (IBV) is enabled for the company of the customer.
    /// </summary>
    public class BankVerificationProviderResponse
    {
        /// <summary>
        /// Defines a <see cref="bool"/> value indicating whether the company has enabled Bank Verification customization.
        /// </summary>
        public bool IBVConfigured { get; set; }

        /// <summary>
        /// Defines a <see cref="bool"/> value indicating whether the Bank Account Info Call is Ready (or has been) Completed.
        /// Will be populated with "Yes" or "No" if the IBVConfigured setting is "No".
        /// </summary>
        public bool IBV { get; set; }

        /// <summary>
        /// Default instance.
        /// </summary>
        public static BankVerificationProviderResponse Default { get; } = new();
    }
}
