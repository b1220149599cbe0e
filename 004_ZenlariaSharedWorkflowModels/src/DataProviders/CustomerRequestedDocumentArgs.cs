using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines the arguments required to retrieve a customer request document.
    /// </summary>
    public class CustomerRequestedDocumentArgs
        : IEquatable<CustomerRequestedDocumentArgs>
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
        /// Defines the document type to fetch information for.
        /// </summary>
        public ExternalDocumentType DocumentType { get; set; }
        /// <summary/>
        public bool Equals(CustomerRequestedDocumentArgs? other)
        {
            // A null argument is never equal.
            if (other is null)
            {
                return false;
            }

            // Only CustomerId and DocumentType are compared. CompanyId is not part of equality, so
            // the same customer and document type under different companies counts as equal.
            return other.CustomerId == this.CustomerId && other.DocumentType == this.DocumentType;
        }
    }
}
