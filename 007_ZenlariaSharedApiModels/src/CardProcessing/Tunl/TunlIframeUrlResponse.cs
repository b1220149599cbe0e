/*
 * Holds the iframe URL, a shared secret and a message returned by the iframe URL request.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Tunl;

public class TunlIframeUrlResponse
{
    [JsonProperty("url")]
    public string Url { get; set; }

    [JsonProperty("shared_secret")]
    public string SharedSecret { get; set; }

    [JsonProperty("msg")] 
    public string Message { get; set; }
}
