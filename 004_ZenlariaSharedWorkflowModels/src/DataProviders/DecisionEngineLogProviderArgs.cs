namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines the arguments required to retrieve information about if a rescore is needed for a customer.
    /// </summary>
    public class DecisionEngineLogProviderArgs
    {
        /// <summary>
        /// Defines the identifier of the company to which the customer is associated with.
        /// </summary>
        public uint CompanyId { get; set; }
        /// <summary>
        /// Defines the identifier of the customer.
        /// </summary>
        public uint CustomerId { get; set; }

        /// <summary>
        /// Default constructor which creates an instance with default empty values.
        /// </summary>
        public DecisionEngineLogProviderArgs() { }

        /// <summary>
        /// Default static instance of <see cref="DecisionEngineLogProviderArgs"/>.
        /// </summary>
        public static DecisionEngineLogProviderArgs Default { get; } = new();
    }
}
