/*
 * Newtonsoft writes LoanId under the key externalIdentifier, SSN4 as ssn4 and Redirect as
 * redirect, and any of the three may be null.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.Borrowworks
{
    public class BorrowworksAccessTokenRequest
    {
        [JsonProperty("externalIdentifier")]
        public string? LoanId { get; set; }

        [JsonProperty("ssn4")]
        public string? SSN4 { get; set; }

        [JsonProperty("redirect")]
        public string? Redirect { get; set; }
    }
}
