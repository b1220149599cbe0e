/*
 * Request body for a checkout form URL. The amount is sent as a string, and MerchantId and
 * StoreNumber keep PascalCase JSON names, unlike the other fields.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Repay;

public class RepayCheckoutFormUrlRequest
{
    [JsonPropertyName("amount")]
    public string? Amount {get; set;}
    [JsonPropertyName("customer_id")]
    public string? CustomerId {get; set;}
    [JsonPropertyName("transaction_type")]
    public string? TransactionType {get; set;}
    [JsonPropertyName("MerchantId")]
    public string? MerchantId {get; set;}
    [JsonPropertyName("StoreNumber")]
    public string? StoreNumber { get; set; }
}
