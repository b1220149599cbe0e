/*
 * Binds a saved method's token and disbursement flag; the flag is false when the field is absent.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Repay;

public class RepaySavedPaymentMethod 
{
    [JsonPropertyName("is_eligible_for_disbursement")]
    public bool IsEligibleForDisbursement {get; set;}
    [JsonPropertyName("token")]
    public string? Token {get; set;}
}
