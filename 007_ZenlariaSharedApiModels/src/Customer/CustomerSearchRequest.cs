/*
 * Carries search inputs as short-named strings plus a birth date and a status id. Each new
 * instance gets its own random SearchGuid from Guid.NewGuid, unless a caller or deserializer
 * overwrites it.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerSearchRequest
    {
        public Guid SearchGuid { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public string CaseNum { get; set; }
        public string Phone { get; set; }
        public string CustId { get; set; }
        public string LoanId { get; set; }
        public string VIN { get; set; }
        public DateTime? BirthDate { get; set; }
        public string VeritecId { get; set; }
        public string ReferralId { get; set; }
        public uint? Status { get; set; }
        public string Employer { get; set; }
    }
}
