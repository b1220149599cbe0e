namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines the arguments required to retrieve customer and applicable workflow tasks.
    /// </summary>
    public class ApplicationCustomerArgs
        : IEquatable<ApplicationCustomerArgs>
    {
        /// <summary>
        /// Defines the identifier of the company to which the customer is associated with.
        /// </summary>
        public uint? CompanyId { get; set; }
        /// <summary>
        /// Defines the identifier of the customer to which the response applies to.
        /// </summary>
        public uint? CustomerId { get; set; }
        /// <summary>
        /// Defines the identifier of the application / workflow to for which need to know the customer intent.
        /// </summary>
        public uint? ApplicationId { get; set; }

        /// <summary/>
        public bool Equals(ApplicationCustomerArgs? other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            else if (other is null)
            {
                return false;
            }

            // CompanyId is not compared: args with the same customer and application but different
            // companies are equal. Two null CustomerIds, or two null ApplicationIds, count as
            // equal.
            return CustomerId.Equals(other.CustomerId) &&
                ApplicationId.Equals(other.ApplicationId);
        }

        /// <summary/>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            ApplicationCustomerArgs? value = obj as ApplicationCustomerArgs;

            if (value is null)
            {
                return false;
            }

            return Equals(value);
        }

        /// <summary/>
        public override int GetHashCode()
        {
            // Combines the two fields with a 31 multiplier. A null field hashes to 0. Example:
            // CustomerId 5, ApplicationId 7 gives (1*31+5)*31+7 = 1123.
            const int SEED = 31;
            // State unchecked code
            unchecked
            {
                int hashCode = 1;

                hashCode = (hashCode * SEED) + CustomerId.GetHashCode();
                hashCode = (hashCode * SEED) + ApplicationId.GetHashCode();

                return hashCode;
                // End unchecked code
            }
        }
    }
}
