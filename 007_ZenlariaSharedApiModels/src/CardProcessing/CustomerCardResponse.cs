/*
 * Pairs a success flag with an unsigned payment id.
 */
namespace Zenlaria.Shared.Api.Models.CardProcessing;

public class CustomerCardResponse
{
    public bool Success { get; set; }
    public uint PaymentId { get; set; }
}
