/*
 * Reads the url JSON field; it is null when the field is absent.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Repay;

public class RepayCheckoutFormUrlResponse
{
    [JsonPropertyName("url")]
    public string? Url {get; set;}
}
