/*
 * Groups the payment input and the payment result, bound to the paymentData and
 * paymentResponseData JSON fields.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Repay;

public class RepayData
{
    [JsonPropertyName("paymentData")]
    public RepayPaymentData? PaymentData {get; set;}
    [JsonPropertyName("paymentResponseData")]
    public RepayPaymentResponseData? PaymentReponseData {get; set;}
}
