namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;

/// <summary>
/// Pathtivity connection settings of a card processor; null when the processor is not Pathtivity.
/// </summary>
public class PathtivitySettings
{
}
