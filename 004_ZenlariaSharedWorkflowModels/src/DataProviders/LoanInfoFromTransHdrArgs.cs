namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines the arguments for the customer data provider.
    /// </summary>
    public class LoanInfoFromTransHdrArgs
        : IEquatable<LoanInfoFromTransHdrArgs>
    {
        /// <summary>
        /// Defines the transaction header nullable key value.
        /// </summary>
        public uint TransHdrId { get; set; }

        /// <summary/>
        public bool Equals(LoanInfoFromTransHdrArgs? other)
        {
            if (other is null)
            {
                return false;
            }

            return TransHdrId.Equals(other.TransHdrId);
        }

        /// <summary/>
        public override bool Equals(object? obj)
        {
            // The as-cast yields null for any other type, so objects of other types go through the
            // null branch and return false.
            return Equals(obj as LoanInfoFromTransHdrArgs);
        }

        /// <summary/>
        public override int GetHashCode()
        {
            // Consistent with Equals: equal args share a TransHdrId and so share a hash.
            return TransHdrId.GetHashCode();
        }
    }
}
