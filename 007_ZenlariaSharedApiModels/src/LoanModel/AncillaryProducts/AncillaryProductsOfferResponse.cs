/*
 * Offer texts (header, description, disclaimer) plus the offered products; strings start empty and
 * Products starts as an empty array.
 */
namespace Zenlaria.Shared.Api.Models.LoanModel.AncillaryProducts;

public class AncillaryProductsOfferResponse
{
    public string HeaderText { get; set; } = String.Empty;

    public string DescriptionText { get; set; } = String.Empty;

    public string DisclaimerText { get; set; } = String.Empty;

    public AncillaryProduct[] Products { get; set; } = new AncillaryProduct[] { };
}
