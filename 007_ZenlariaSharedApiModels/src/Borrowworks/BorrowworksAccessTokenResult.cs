using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.Borrowworks
{
    /// <summary>
    /// Token paired with the portal URL so a caller can open the borrower session in one step.
    /// </summary>
    public class BorrowworksAccessTokenResult
    {
        /// <summary>
        /// The token to be used for authentication
        /// </summary>
        [JsonProperty("token")]
        public string Token { get; set; }

        /// <summary>
        /// The url to be used for authentication
        /// </summary>
        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
