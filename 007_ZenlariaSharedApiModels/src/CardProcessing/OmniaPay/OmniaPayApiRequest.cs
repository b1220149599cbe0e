using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay
{
    /// <summary>
    /// Request sent to OmniaPay; the nullable members may be left unset, while ApplicationName is
    /// non-nullable and only used to label log entries.
    /// </summary>
    public class OmniaPayApiRequest
    {
        /// <summary>
        /// Preferred payment processor
        /// </summary>
        public string? PreferredProcessor { get; set; }

        /// <summary>
        /// Preferred funding method
        /// </summary>
        public string? PreferredFunding { get; set; }

        /// <summary>
        /// Customer ID in proserv
        /// </summary>
        public uint? CustomerId { get; set; } = null;

        /// <summary>
        /// White listed URLS
        /// </summary>
        public List<string>? RefererUrls { get; set; }

        /// <summary>
        /// LMS Application name for logging
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Only a flag on the request; whether the form honors it is decided by the receiving
        /// service.
        /// </summary>
        public bool DarkMode { get; set; }
    }
}
