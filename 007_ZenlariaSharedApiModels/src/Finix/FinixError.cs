/*
 * Maps one Finix error object's "logref", "message" and "code" JSON fields; any of them may be
 * absent and left null.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.Finix
{
    public class FinixError
    {
        [JsonPropertyName("logref")]
        public string? LogRef { get; set; }

        [JsonPropertyName("message")]
        public string? Message { get; set; }

        [JsonPropertyName("code")]
        public string? Code { get; set; }
    }
}
