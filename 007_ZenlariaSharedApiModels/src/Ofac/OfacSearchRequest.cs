/*
 * Requests OFAC matches for a customer, optionally leaving out whitelisted entries.
 */
namespace Zenlaria.Shared.Api.Models.Ofac
{
    public class OfacSearchRequest
    {
        public uint CustomerId { get; set; }

        public bool ExcludeWhitelist { get; set; }
    }
}
