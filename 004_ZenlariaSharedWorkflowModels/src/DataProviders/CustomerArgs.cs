namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines the arguments required to retrieve customer.
    /// </summary>
    public class CustomerArgs
        : IEquatable<CustomerArgs>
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
        public bool Equals(CustomerArgs? other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            else if (other is null)
            {
                return false;
            }

            // Both CustomerId and CompanyId must match. Both are plain uint, so the default of 0
            // takes part in the comparison like any other value.
            return CustomerId.Equals(other.CustomerId) && CompanyId.Equals(other.CompanyId);
        }

        /// <summary/>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            CustomerArgs? value = obj as CustomerArgs;

            if (value is null)
            {
                return false;
            }

            return Equals(value);
        }

        /// <summary/>
        public override int GetHashCode()
        {
            // Hashes CustomerId alone. Equal args always share a CustomerId, so they get equal
            // hashes; args that differ only by company collide.
            return CustomerId.GetHashCode();
        }
    }
}
