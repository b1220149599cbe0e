/*
 * Mirrors a payment's JSON fields, all as strings, including the amount, the fee and the save
 * flag, so any numeric or boolean parsing is left to callers.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Repay;

public class RepayPaymentData
{
    [JsonPropertyName("amount")]
    public string? Amount {get; set;}
    [JsonPropertyName("card_expiration")]
    public string? CardExpiration { get; set; }
    [JsonPropertyName("card_last_four")]
    public string? CardLastFour { get; set; }
    [JsonPropertyName("cardholder_name")]
    public string? CardholderName { get; set; }
    [JsonPropertyName("convenience_fee")]
    public string? ConvenienceFee { get; set; }
    [JsonPropertyName("customer_id")]
    public string? CustomerId { get; set; }
    [JsonPropertyName("save_payment_method")]
    public string? SavePaymentMethod { get; set; }
    [JsonPropertyName("transaction_type")]
    public string? TransactionType { get; set; }
    /// <summary>
    /// A non-nullable string with no initializer, so it stays null if it is never set or is absent
    /// from the JSON.
    /// </summary>
    [JsonPropertyName("StoreNumber")]
    public string StoreNumber { get; set; }
    [JsonPropertyName("MerchantId")]
    public string? MerchantId {get; set;}
    /// <summary>
    /// Also non-nullable with no default; its JSON field name is the all-lowercase paytoken.
    /// </summary>
    [JsonPropertyName("paytoken")]
    public string PayToken {get; set;}
}
