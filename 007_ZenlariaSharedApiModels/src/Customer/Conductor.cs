/*
 * Links a business to a conductor, holding both ids and names, the conductor type and an active
 * flag; the name strings start empty rather than null.
 */
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class Conductor
    {
        public uint Id { get; set; }

        public uint CompanyId { get; set; }

        public uint BusinessId { get; set; }

        public string BusinessName { get; set; } = string.Empty;

        public uint ConductorId { get; set; }

        public string ConductorName { get; set; } = string.Empty;

        public ConductorType ConductorType { get; set; }

        public bool IsActive { get; set; }
    }
}
