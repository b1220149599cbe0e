/*
 * Maps the JSON of an authentication reply onto typed properties via Newtonsoft attributes, which
 * bind camelCase keys and snake_case token keys; a missing "expires_in" leaves ExpiresIn null.
 */
using System;
using Newtonsoft.Json;

namespace Zenlaria.App.Lms.Models
{
    public class AuthenticationResponse
    {
        [JsonProperty("companyId")]
        public uint CompanyId { get; set; }

        [JsonProperty("id")]
        public uint Id { get; set; }

        [JsonProperty("roleId")]
        public uint RoleId { get; set; }

        [JsonProperty("auth_token")]
        public string AuthToken { get; set; }

        [JsonProperty("expires_in")]
        public DateTime? ExpiresIn { get; set; }

        [JsonProperty("api_token")]
        public string ApiToken { get; set; }
    }
}
