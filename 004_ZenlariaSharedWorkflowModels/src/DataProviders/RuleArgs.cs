namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines a rule.
    /// </summary>
    public class RuleArgs
        : IEquatable<RuleArgs>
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
        /// Defines the identifier of the rule required for the workflow task.
        /// </summary>
        public uint RuleId { get; set; }

        /// <summary/>
        public bool Equals(RuleArgs? other)
        {
            if (other is null)
            {
                return false;
            }
            // All three ids must match.
            return this.CustomerId.Equals(other.CustomerId)
                && this.CompanyId.Equals(other.CompanyId)
                && this.RuleId.Equals(other.RuleId);
        }

        /// <summary/>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            RuleArgs? value = obj as RuleArgs;

            if (value is null)
            {
                return false;
            }

            return Equals(value);
        }

        /// <summary/>
        public override int GetHashCode()
        {
            // The ids are joined without a separator, so (1, 23, 4) and (12, 3, 4) both hash
            // "1234". Equals still tells them apart. String hashes in .NET can differ from one
            // process to the next, so this value must not be stored.
            return $"{this.CompanyId}{this.CustomerId}{this.RuleId}".GetHashCode();
        }
    }
}
