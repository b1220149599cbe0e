/*
 * Maps a tokenization result from JSON with System.Text.Json. Each property is bound to an
 * explicit camel-case name, so renaming a C# property leaves the wire format unchanged.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.Card.Payliance;

public class TokenizeResponse
{
    [JsonPropertyName("address1")]
    public string? Address1 { get; set; }
    [JsonPropertyName("address2")]
    public string? Address2 { get; set; }
    [JsonPropertyName("cardId")]
    public string? CardId { get; set; }
    [JsonPropertyName("cardLastFour")]
    public string? CardLastFour { get; set; }
    [JsonPropertyName("city")]
    public string? City { get; set; }
    [JsonPropertyName("consumerEmail")]
    public string? ConsumerEmail { get; set; }
    [JsonPropertyName("cvv")]
    public string? Cvv { get; set; }
    [JsonPropertyName("event")]
    public string? Event { get; set; }
    /// <summary>
    /// Kept as a string; no date format or parsing is applied here.
    /// </summary>
    [JsonPropertyName("expirationDate")]
    public string? ExpirationDate { get; set; }
    [JsonPropertyName("firstName")]
    public string? FirstName { get; set; }
    [JsonPropertyName("lastName")]
    public string? LastName { get; set; }
    [JsonPropertyName("phone")]
    public string? Phone { get; set; }
    [JsonPropertyName("state")]
    public string? State { get; set; }
    /// <summary>
    /// Nullable, so a payload without the successful field deserializes to null rather than false,
    /// and callers must handle null as its own case.
    /// </summary>
    [JsonPropertyName("successful")]
    public bool? Successful { get; set; }
    [JsonPropertyName("zipCode")]
    public string? ZipCode { get; set; }
    [JsonPropertyName("cardType")]
    public string? CardType { get; set; }
}
