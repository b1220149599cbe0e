/*
 * JsonPropertyName keeps the JSON key as LinkUrl whatever naming policy the serializer uses.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.Application.V2
{
	public class EmailDecisionRequest
	{
		[JsonPropertyName("LinkUrl")]
		public string? LinkUrl { get; set; }
	}
}
