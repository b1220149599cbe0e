/*
 * Wraps the cardholder name sent under payment_data in a Tunl iframe request.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Tunl;

public class PaymentData
{
    [JsonProperty("cardholdername")]
    public string CardholderName { get; set; }
}
