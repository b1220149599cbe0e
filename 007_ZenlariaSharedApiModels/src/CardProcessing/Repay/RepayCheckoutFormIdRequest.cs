/*
 * Serializes a checkout form id request. The JSON names mix snake_case and PascalCase exactly as
 * given, so changing an attribute changes the wire field.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Repay;

public class RepayCheckoutFormIdRequest
{
    [JsonPropertyName("payment_method")]
    public string? PaymentMethod { get; set; }
    [JsonPropertyName("transaction_type")]
    public string? TransactionType {get; set;}
    [JsonPropertyName("environment")]
    public string? Environment {get; set;}
    [JsonPropertyName("MerchantCode")]
    public string? MerchantCode {get; set;}
    [JsonPropertyName("StoreNumber")]
    public string? StoreNumber { get; set; }
}
