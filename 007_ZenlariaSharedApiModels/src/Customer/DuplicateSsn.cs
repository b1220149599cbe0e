/*
 * Row listing a customer's Id, store, name, Ssn and NinTypeId. NinTypeId is kept as a raw uint,
 * not the NINType type used on CustomerModel.
 */
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class DuplicateSsn
    {
        public uint Id { get; set; }
        
        public uint StoreId { get; set; }

        public string? StoreName { get; set; }

        public string? FirstName { get; set; }

        public string? LastName { get; set; }

        public string Ssn { get; set; }

        public uint NinTypeId { get; set; }
    }
}
