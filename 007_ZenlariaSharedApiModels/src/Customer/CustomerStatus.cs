/*
 * Describes one customer status by id and name with a set of flags. Every flag, IsSystem and
 * Status are bool?, so each can be true, false or unset.
 */
namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerStatus
    {
        public uint Id { get; set; }
        public string Name { get; set; }
        public bool? ReturnFlag { get; set; }
        public bool? BankruptFlag { get; set; }
        public bool? DeclinedFlag { get; set; }
        public bool? AdvBadFlag { get; set; }
        public bool? ChkBadFlag { get; set; }
        public bool? TtlBadFlag { get; set; }
        public bool? HiddenFlag { get; set; }
        public bool? IsSystem { get; set; }
        public bool? Status { get; set; }
    }
}
