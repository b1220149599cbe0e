namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;

/// <summary>
/// Finix connection settings of a card processor; null when the processor is not Finix.
/// </summary>
public class FinixSettings
{
}
