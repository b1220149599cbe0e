/*
 * One ancillary product offered with a loan: header, description and disclaimer text, two
 * testimonials, a video URL and its fee options. Strings start empty and Fees starts as an empty
 * array.
 */
namespace Zenlaria.Shared.Api.Models.LoanModel.AncillaryProducts;

public class AncillaryProduct
{
    public string HeaderText { get; set; } = String.Empty;

    public string DescriptionText { get; set; } = String.Empty;

    public string DisclaimerText { get; set; } = String.Empty;

    public string Testimonial1 { get; set; } = String.Empty;

    public string Testimonial2 { get; set; } = String.Empty;

    public string VideoUrl { get; set; } = String.Empty;

    public AncillaryProductFee[] Fees { get; set; } = new AncillaryProductFee[] { };
}
