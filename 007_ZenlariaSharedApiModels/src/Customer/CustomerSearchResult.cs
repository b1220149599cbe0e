/*
 * Flat row for one customer search hit: id, full name and store details, with customer type,
 * status and employer given as text rather than ids. CompanyId and StoreId are nullable, so a hit
 * may lack them.
 */
using System;
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerSearchResult
    {        public uint Id { get; set; }
        public uint? CompanyId { get; set; }
        public string FullName { get; set; }
        public string Ssn { get; set; }
        public string CustomerType { get; set; }
        public DateTime? Birthdate { get; set; }
        public uint? StoreId { get; set; }
        public string StoreName { get; set; }
        public string StoreNum { get; set; }
        public string CustomerStatus { get; set; }
        public string EmployerName { get; set; }
    }
}
