/*
 * Carries one extra vault token returned by Tunl, with that provider's raw response under
 * full_response.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Tunl;

public class AdditionalVaultToken
{
    [JsonProperty("provider")]
    public string Provider { get; set; }
    
    [JsonProperty("token")] 
    public string Token { get; set; }
    
    [JsonProperty("full_response")]
    public FullResponse FullResponse { get; set; }
}
