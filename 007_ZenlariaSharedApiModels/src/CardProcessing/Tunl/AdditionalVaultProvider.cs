/*
 * Describes one extra vault provider that goes into a Tunl iframe request, written by
 * Newtonsoft.Json under the hyphenated, snake_case and camelCase keys named in each attribute. The
 * fields cover several credential styles (secure token plus user, username plus password, customer
 * key), and the class itself requires none of them.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Tunl;

public class AdditionalVaultProvider
{
    [JsonProperty("provider")]
    public string Provider { get; set; }
    
    /// <summary>
    /// Serialized as a JSON number, unlike the string fields around it.
    /// </summary>
    [JsonProperty("api-version")]
    public int ApiVersion { get; set; }

    [JsonProperty("rg-api-secure-token")]
    public string RgApiSecureToken { get; set; }
    
    [JsonProperty("rg-api-user")] 
    public string RgApiUser { get; set; }
    
    [JsonProperty("rg-merchant-id")]
    public string RgMerchantId { get; set; }
    
    [JsonProperty("customer_key")]
    public string CustomerKey { get; set; }
    
    /// <summary>
    /// A bool cannot be null, so this and Sandbox go out as false when unset, unless the serializer
    /// settings omit default values.
    /// </summary>
    [JsonProperty("zero-auth")]
    public bool ZeroAuth { get; set; }
    
    [JsonProperty("username")]
    public string Username { get; set; }
    
    [JsonProperty("password")]
    public string Password { get; set; }
    
    [JsonProperty("merchantAccountCode")]
    public string MerchantAccountCode { get; set; }
    
    [JsonProperty("invoiceNumber")]
    public string InvoiceNumber { get; set; }
    
    [JsonProperty("transIndustryType")]
    public string TransIndustryType { get; set; }
    
    [JsonProperty("storedCredential")]
    public string StoredCredential { get; set; }
    
    [JsonProperty("networkReferenceNumber")]
    public string NetworkReferenceNumber { get; set; }
    
    [JsonProperty("holderType")]
    public string HolderType { get; set; }
    
    [JsonProperty("accountType")]
    public string AccountType { get; set; }

    [JsonProperty("sandbox")]
    public bool Sandbox { get; set; }
}
