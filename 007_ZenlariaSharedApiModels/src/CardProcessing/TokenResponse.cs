/*
 * Flattens a tokenization outcome into status and message, the vault token, a card summary and an
 * optional list of tokens. TimeStamp is non-nullable, so it reads DateTime.MinValue unless set.
 */
using Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;

namespace Zenlaria.Shared.Api.Models.CardProcessing;

public class TokenResponse
{
    public bool Success { get; set; }
    public string? Status { get; set; }
    public string? VaultToken { get; set; }
    public string? Message { get; set; }
    public string? TransactionId { get; set; }
    public DateTime TimeStamp { get; set; }
    public string? CardholderName { get; set; }
    public string? ExpirationDate { get; set; }
    public string? Zip { get; set; }
    public string? CardType { get; set; }
    public string? Last4 { get; set; }
    public List<TokenModel>? Tokens { get; set; }
}
