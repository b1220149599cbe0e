using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.Plaid
{
    /// <summary>
    /// This is the result of the Link flow as the client posts it. Ok false usually comes with
    /// Error set, and Metadata may be null.
    /// </summary>
    public class PlaidLinkResultModel
    {
        [JsonProperty("ok")]
        public bool Ok { get; set; }
        [JsonProperty("error")]
        public PlaidErrorModel? Error { get; set; }
        [JsonProperty("metadata")]
        public TMetadata? Metadata { get; set; }

        /// <summary>
        /// The public token used to transfer aggregation resources (like Auth Checking) from Plaid to the Zenlaria framework.
        /// This will be different from the standard ExternalBankingAccessToken
        /// </summary>
        [JsonProperty("public_token")]
        public string PublicToken { get; set; } = string.Empty;
    }

    /// <summary>
    /// Names the institution the user picked in Link. Both fields default to empty rather than
    /// null.
    /// </summary>
    public class TInstitution
    {


        [JsonProperty("name")]
        public string Name { get; set; } = string.Empty;

        [JsonProperty("institution_id")]
        public string InstitutionId { get; set; } = string.Empty;
    }

    /// <summary>
    /// Every field is nullable, because Link may leave any of them out.
    /// </summary>
    public class TMetadata
    {
        /// <summary>
        /// The property name is spelled as it stands, and the JSON key is fixed, so renaming the
        /// property does not change the wire format.
        /// </summary>
        [JsonProperty("link_session_id")]
        public string? LinkSesionId { get; set; }

        /// <summary>
        /// This will almost always be 'success', because if it isn't Plaid would have given an error, but this property is still provided so we can double-check this.
        /// NOTE: In the event that a user completes the Link flow without selecting a fallback authentication method, credential submission or OAuth, metadata.status will be set to "requires_questions".
        /// </summary>
        [JsonProperty("status")]
        public string? Status { get; set; }
        /// <summary>
        /// Unique ID identifying the request, useful for troubleshooting. This ID is also returned in the HTTP response body and header of all Plaid API endpoints.
        /// </summary>
        [JsonProperty("request_id")]
        public string? RequestId { get; set; }

        /// <summary>
        /// This is null when no institution was chosen.
        /// </summary>
        [JsonProperty("institution")]
        public TInstitution? Institution { get; set; }
    }
}
