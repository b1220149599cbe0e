/*
 * Carries a processor preference, a timestamp and a data string as one request.
 */
namespace Zenlaria.Shared.Api.Models.Card.Payliance;

public class CardHeaderSignatureRequest
{
    public string? PreferredProcessor { get; set; }
    public string? TimeStamp { get; set; }
    public string? Data { get; set; }
}
