namespace Zenlaria.Shared.Api.Models.Ofac
{
    /// <summary>
    /// BirthDates, AKA and Addresses are public fields, not properties, so serializers that read
    /// only properties will skip them.
    /// </summary>
    public class OfacEntry
    {
        /// <summary>
        /// The ID of the SDN in the system.
        /// </summary>
        public uint SdnEntryId { get; set; }
        /// <summary>
        /// A value representing the percentage of similarities between the customer's data and the SDN entry.
        /// </summary>
        public decimal Score { get; set; }
        /// <summary>
        /// The Virtualx log id.
        /// </summary>
        public uint LogId { get; set; }
        /// <summary>
        /// First name of the match.
        /// </summary>
        public string Firstname { get; set; } = string.Empty;
        /// <summary>
        /// Last name of the match.
        /// </summary>
        public string Lastname { get; set; } = string.Empty;
        /// <summary>
        /// Title of the SDN.
        /// </summary>
        public string SdnType { get; set; } = string.Empty;
        /// <summary>
        /// SDN's dates of birth.
        /// </summary>
        public List<string> BirthDates = new();
        /// <summary>
        /// A List of alias names for the potential match:
        /// -firstname
        /// -lastname
        /// -category
        /// </summary>
        public List<OfacAka> AKA = new();
        /// <summary>
        /// A List of addresses the potential match has been at.
        /// </summary>
        public List<OfacAddress> Addresses = new();
        /// <summary>
        /// A note providing any extra information about the potential match.
        /// </summary>
        public string Note { get; set; } = string.Empty;
        /// <summary>
        /// Flag indicating whether to add the SDN Entry to the whitelist
        /// </summary>
        public bool AddToWhitelist { get; set; }

        /// <summary>
        /// Flag indicating whether the SDN Entry is whitelisted if there is a sdnentryId
        /// </summary>
        public bool isWhitelisted { get; set; }
    }
}
