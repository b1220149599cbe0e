/*
 * Holds a payment result: the approval code, customer and card details, a reference, the result
 * string and an optional nested saved method.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Repay;

public class RepayPaymentResponseData
{
    [JsonPropertyName("approval_code")]
    public string? ApprovalCode { get; set; }
    [JsonPropertyName("customer_id")]
    public string? CustomerId { get; set; }
    [JsonPropertyName("last4")]
    public string? Last4 { get; set; }
    [JsonPropertyName("name_on_card")]
    public string? NameOnCard { get; set; }
    [JsonPropertyName("payment_type_id")]
    public string? PaymentTypeId { get; set; }
    [JsonPropertyName("pn_ref")]
    public string? PnRef { get; set; }
    /// <summary>
    /// Null unless the response includes a saved_payment_method object, so callers must check it
    /// before reading the token.
    /// </summary>
    [JsonPropertyName("saved_payment_method")]
    public RepaySavedPaymentMethod? SavedPaymentMethod { get; set; }
    [JsonPropertyName("result")]
    public string? Result { get; set; }
    
}
