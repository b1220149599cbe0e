/*
 * Four flags, one per card brand, each false until set.
 */
namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;

public class CardBrands
{
    public bool EnableVisa { get; set; }
    public bool EnableMastercard { get; set; }
    public bool EnableDiscover { get; set; }
    public bool EnableAmericanExpress { get; set; }
}
