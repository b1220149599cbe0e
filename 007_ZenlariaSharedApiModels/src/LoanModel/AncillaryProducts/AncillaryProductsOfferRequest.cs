/*
 * Same shape as AncillaryProductRequest: loan model, loan amount and a language defaulting to
 * English.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.LoanModel.AncillaryProducts;

public class AncillaryProductsOfferRequest
{
    public uint LoanModelId { get; set; }

    public decimal LoanAmount { get; set; }

    public LanguageType LanguageType { get; set; } = LanguageType.English;
}
