/*
 * Top-level Finix error body: a "total" count plus the "_embedded" error list, which may be null.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.Finix
{
    public class FinixErrorResponse
    {
        [JsonPropertyName("total")]
        public int Total { get; set; }

        [JsonPropertyName("_embedded")]
        public FinixEmbedded? Embedded { get; set; }
    }
}
