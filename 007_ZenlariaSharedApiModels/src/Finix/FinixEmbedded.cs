/*
 * Holds the errors list found under the "_embedded" key of a Finix error response.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.Finix
{
    public class FinixEmbedded
    {
        [JsonPropertyName("errors")]
        public List<FinixError>? Errors { get; set; }
    }
}
