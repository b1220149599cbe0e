namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines the arguments required to retrieve customer primary employer.
    /// </summary>
    public class CustomerPrimaryEmployerArgs
        : IEquatable<CustomerPrimaryEmployerArgs>
    {
        /// <summary>
        /// Defines the identifier of the company to which the customer is associated with.
        /// </summary>
        public uint CompanyId { get; set; }
        /// <summary>
        /// Defines the identifier of the customer.
        /// </summary>
        public uint CustomerId { get; set; }
        /// <summary/>
        public bool Equals(CustomerPrimaryEmployerArgs? other)
        {
            // There is no reference shortcut; equality rests only on the two id values.
            if (other is null)
            {
                return false;
            }

            // Both CompanyId and CustomerId must match; 0 compares like any other id.
            return other.CompanyId == this.CompanyId && other.CustomerId == this.CustomerId;
        }
    }
}
