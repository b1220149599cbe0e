/*
 * Newtonsoft mapping of a Plaid link-token response. Expiration has no JsonProperty attribute, so
 * it binds by its own property name.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.Plaid
{
    public class LinkTokenCreateResponse
    {
        [JsonProperty("link_token")]
        public string LinkToken { get; set; } = null!;

        public DateTime Expiration { get; set; }

        [JsonProperty("request_id")]
        public string RequestId { get; set; }
    }
}
