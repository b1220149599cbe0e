/*
 * Reads the checkout_form_id JSON field into a nullable string.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Repay;

public class RepayCheckoutFormIdResponse
{
    [JsonPropertyName("checkout_form_id")]
    public string? CheckoutFormId {get; set;}
}
