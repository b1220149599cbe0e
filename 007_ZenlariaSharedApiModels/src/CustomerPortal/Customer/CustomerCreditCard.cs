/*
 * A saved card summary with type id and name, masked number, expiry month and year, and an expired
 * flag that is stored here rather than computed.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerCreditCard
{
    public uint Id { get; set; }
    public uint CardTypeId { get; set; }
    public string? CardType { get; set; }
    public string? AccountNumberMasked { get; set; }
    public uint ExpirationMonth { get; set; }
    public uint ExpirationYear { get; set; }
    public bool IsExpired { get; set; }

    public override string ToString()
    {
        return $"{nameof(Id)}, {nameof(CardType)}:{Id}, {CardType}";
    }
}
