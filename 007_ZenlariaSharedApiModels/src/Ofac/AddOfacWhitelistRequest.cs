/*
 * Lists the OFAC entries to whitelist for one customer; Entries starts empty.
 */
namespace Zenlaria.Shared.Api.Models.Ofac
{
    public class AddOfacWhitelistRequest
    {
        public uint CustomerId { get; set; }

        public List<OfacEntry> Entries { get; set; } = [];
    }
}
