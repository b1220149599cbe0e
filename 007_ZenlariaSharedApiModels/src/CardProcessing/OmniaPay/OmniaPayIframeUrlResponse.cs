using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay
{
    /// <summary>
    /// Both values may be null when the form URL could not be produced, so callers must check
    /// before use.
    /// </summary>
    public class OmniaPayIframeUrlResponse
    {
        /// <summary>
        /// Gets or sets the Tokenized Payment Form URL
        /// </summary>
        public string? IframeUrl { get; set; }

        /// <summary>
        /// Gets or sets the JWT token
        /// </summary>
        public string? Jwt { get; set; }
    }
}
