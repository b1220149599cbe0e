/*
 * Maps a JSON payload with camelCase keys onto PascalCase properties through JsonProperty names:
 * request code, customer and profile ids, a numeric status, institution name, account count,
 * checking, payroll and identity flags, and the next refresh date as a string.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.DecisionLogic
{
    public class DecisionLogicIframeResponse
    {
        [JsonProperty("requestCode")]
        public string? RequestCode { get; set; }

        [JsonProperty("customerId")]
        public string? CustomerId { get; set; }

        [JsonProperty("profileGuid")]
        public string? ProfileGuid { get; set; }

        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("institutionName")]
        public string? InstitutionName { get; set; }

        [JsonProperty("numberOfAccounts")]
        public int NumberOfAccounts { get; set; }

        [JsonProperty("isCheckingAccountFound")]
        public bool IsCheckingAccountFound { get; set; }

        [JsonProperty("isPayrollFound")]
        public bool IsPayrollFound { get; set; }

        /// <summary>
        /// The attribute, not the property name, fixes the key, so the property may be renamed but
        /// the string must stay isIDVSuccessful.
        /// </summary>
        [JsonProperty("isIDVSuccessful")]
        public bool IsIdvSuccessful { get; set; }

        [JsonProperty("nextRefreshDate")]
        public string NextRefreshDate { get; set; }
    }
}
