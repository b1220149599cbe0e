namespace Zenlaria.Shared.Api.Models.Ofac
{
    /// <summary>
    /// Each SdnEntryId appears at most once, because it is the dictionary key.
    /// </summary>
    public class AddOfacWhitelistResponse
    {
        /// <summary>
        /// Key is the SdnEntryId, value is the Whitelist id
        /// </summary>
        public Dictionary<uint, uint> Entries { get; set; } = [];
    }
}
