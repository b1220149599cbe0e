/*
 * Maps the raw response of an extra vault provider into one flat object whose fields cover two
 * response formats. Newtonsoft.Json fills only the properties whose keys appear in the JSON, so
 * fields that belong to the other format stay null.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Tunl;

public class FullResponse
{
    //Repay Fields
    [JsonProperty("card_token_key")] 
    public string CardTokenKey { get; set; }
    
    [JsonProperty("exp_date")]
    public string ExpDate { get; set; }
    
    [JsonProperty("name_on_card")]
    public string NameOnCard { get; set; }
    [JsonProperty("street")]
    public string Street { get; set; }
    
    [JsonProperty("zip")] 
    public string Zip { get; set; }
    
    [JsonProperty("last4")]
    public string Last4 { get; set; }
    
    /// <summary>
    /// Bound to the snake_case key card_type, while the camelCase cardType goes to
    /// BridePayCardType, so the two never overwrite each other.
    /// </summary>
    [JsonProperty("card_type")]
    public string RepayCardType { get; set; }
    
    /// <summary>
    /// Typed as a string, so callers compare its text rather than testing a bool.
    /// </summary>
    [JsonProperty("is_eligible_for_disbursement")]
    public string IsEligibleForDisbursement { get; set; }
    
    [JsonProperty("customer_id")]
    public string CustomerId { get; set; }
    
    [JsonProperty("nickname")]
    public string Nickname { get; set; }
    
    [JsonProperty("bin")]
    public string Bin { get; set; }
    
    [JsonProperty("external_payment_token")]
    public string ExternalPaymentToken { get; set; }
    
    //Omnia Fields
    [JsonProperty("cardType")]
    public string BridePayCardType { get; set; }
    
    [JsonProperty("token")] 
    public string Token { get; set; }
    
    [JsonProperty("authorizationCode")]
    public string AuthorizationCode { get; set; }
    
    [JsonProperty("gatewayMessage")]
    public string GatewayMessage { get; set; }
    
    [JsonProperty("responseDescription")]
    public string ResponseDescription { get; set; }
}
