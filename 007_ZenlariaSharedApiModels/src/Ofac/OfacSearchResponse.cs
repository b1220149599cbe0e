/*
 * Holds the OFAC entries matched by a search; the list starts empty.
 */
namespace Zenlaria.Shared.Api.Models.Ofac
{
    public class OfacSearchResponse
    {
        public List<OfacEntry> Matches { get; set; } = new List<OfacEntry>();
    }
}
