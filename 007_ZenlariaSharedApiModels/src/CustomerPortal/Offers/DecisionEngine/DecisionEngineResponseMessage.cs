namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers.DecisionEngine;

/// <summary>
/// Message the decision engine sends with a decision result.
/// </summary>
public class DecisionEngineResponseMessage
{
}
