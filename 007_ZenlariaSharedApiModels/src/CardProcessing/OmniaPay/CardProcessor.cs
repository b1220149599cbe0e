/*
 * Describes one named processor, flagged for payment use, funding use or both. It has one optional
 * settings object per provider type, and settings that are not assigned stay null.
 */
namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;

public class CardProcessor
{
    public string? Name { get; set; }
    public bool ForPayment { get; set; }
    public bool ForFunding { get; set; }

    public FinixSettings? FinixSettings { get; set; }
    public RepaySettings? RepaySettings { get; set; }
    public FpsSettings? FpsSettings { get; set; }
    public FpsFundingSettings? FpsFundingSettings { get; set; }
    public PathtivitySettings? PathtivitySettings { get; set; }
    public LoanPaymentProSettings? LoanPaymentProSettings { get; set; }
}
