/*
 * Reads the token key of a JSON reply into Token; if the key is absent, Token stays null.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.Borrowworks
{
    public class BorrowworksAccessTokenResponse
    {
        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
