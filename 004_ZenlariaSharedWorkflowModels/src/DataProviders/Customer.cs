using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines a customer.
    /// </summary>
    [Serializable]
    public class Customer
    {
        /// <summary>
        /// Defines the customer identifier.
        /// </summary>
        public uint CustomerId { get; set; }
        /// <summary>
        /// Defines the customer "type".
        /// </summary>
        public CustomerType CustomerType { get; set; }
        /// <summary>
        /// Defines the store identifier.
        /// </summary>
        public uint CustomerStoreId { get; set; }
        /// <summary>
        /// Defines the first name of the customer.
        /// </summary>
        public string? CustomerFirstName { get; set; }
        /// <summary>
        /// Defines the last name of the customer.
        /// </summary>
        public string? CustomerLastName { get; set; }
        /// <summary>
        /// Defines the status of the current customer.
        /// </summary>
        public Lms.Api.Enumeration.Customer.CustomerStatus? CustomerStatus { get; set; }
        /// <summary>
        /// Defines the Social Security Number of the customer.
        /// </summary>
        public string? NIN { get; set; }
        /// <summary>
        /// Defines the type of <see cref="NIN"/>.
        /// </summary>
        public Lms.Api.Enumeration.Customer.NINType NINType { get; set; }
        /// <summary>
        /// Defines the primary phone number of the customer.
        /// </summary>
        public string? PrimaryPhone { get; set; }
        /// <summary>
        /// Defines name and last 4 of bank
        /// </summary>
        public string? BankNameAndLast4 { get; set; }
        /// <summary>
        /// Defines name and last 4 of card
        /// </summary>
        public string? CardNameAndLast4 { get; set; }
        /// <summary>
        /// Defines the identifier of the type of primary phone number of the customer.
        /// </summary>
        public uint? PrimaryPhoneTypeId { get; set; }
        /// <summary>
        /// Defines the type of primary phone number of the customer.
        /// </summary>
        public string? PrimaryPhoneType { get; set; }
        /// <summary>
        /// Defined the customer email address.
        /// </summary>
        public string? EmailAddress { get; set; }
        /// <summary>
        /// Defines the customer's date of birth.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Defines the custom fields
        /// </summary>
        public Api.Models.System.CustomFields.CustomFieldValueDataModel[] CustomFields { get; set; } = Array.Empty<Api.Models.System.CustomFields.CustomFieldValueDataModel>();
    }
}
