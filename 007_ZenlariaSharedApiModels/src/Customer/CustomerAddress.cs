/*
 * Stores one customer address with its type id, state, primary flag, ownership code, monthly
 * payment, months at the address and landlord contact.
 */
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerAddress
    {
        /// <summary>
        /// Id is nullable, so an address can be carried without one.
        /// </summary>
        public uint? Id { get; set; }

        public uint CompanyId { get; set; }

        public uint CustomerId { get; set; }

        public uint TypeId { get; set; }

        public string? Address1 { get; set; }

        public string? Address2 { get; set; }

        public string? City { get; set; }

        public StateType State { get; set; }

        public string? Zip { get; set; }

        public bool IsPrimary { get; set; }

        public byte? Ownership { get; set; }

        public decimal MonthlyPayment { get; set; }

        /// <summary>
        /// MonthsAt is a short, so it holds at most 32767 months.
        /// </summary>
        public short MonthsAt { get; set; }

        public string? LandlordName { get; set; }

        public string? LandlordPhone { get; set; }
    }
}
