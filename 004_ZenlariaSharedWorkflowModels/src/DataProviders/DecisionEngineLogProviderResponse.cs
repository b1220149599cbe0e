namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines the result from the provider.
    /// </summary>
    public class DecisionEngineLogProviderResponse
    {
        /// <summary>
        /// Defines a <see cref="bool"/> value indicating whether there is pending rescore Job Id needs to be fulfilled or not.
        /// </summary>
        public bool RequiresRescore { get; set; }

        /// <summary>
        /// Default static instance of <see cref="DecisionEngineLogProviderResponse"/>.
        /// </summary>
        public static DecisionEngineLogProviderResponse Default { get; } = new();
    }
}
