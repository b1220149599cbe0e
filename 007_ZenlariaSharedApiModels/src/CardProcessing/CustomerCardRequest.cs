/*
 * Carries a customer's card details, with data-annotation rules that apply only when a validator
 * runs them.
 */
using System.ComponentModel.DataAnnotations;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CardProcessing;

public class CustomerCardRequest
{
    public uint? CustomerCardId { get; set; }
    public CardType CardType { get; set; }
    public string? CardHolderName { get; set; }

    /// <summary>
    /// Required fails on null, so a value is needed even though the type is nullable.
    /// </summary>
    [Required] public string? LastFourCardNumber { get; set; }

    /// <summary>
    /// Range(1, 12) rejects months outside 1 to 12; a null month passes because Range skips null
    /// values.
    /// </summary>
    [Range(1, 12)] public int? ExpireMonth { get; set; }

    public int? ExpireYear { get; set; }
    public string? CCV { get; set; }
    public string? CardReference { get; set; }
    public bool IsEligibleForDisbursement { get; set; }
    public bool Status { get; set; }
    public string? PreferredCardProcessor { get; set; }
    public string? PreferredFundingProcessor { get; set; }
    public string? SecondaryToken { get; set; }

    /// <summary>
    /// Prints only the last four digits; no other card field appears in the text.
    /// </summary>
    public override string ToString()
    {
        return "LastFourCardNumber:" + LastFourCardNumber;
    }
}
