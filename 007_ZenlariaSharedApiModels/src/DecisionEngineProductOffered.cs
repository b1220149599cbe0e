/*
 * Holds one offered product: the approved amount, plus a product code and channel that both
 * default to empty strings.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Shared.Api.Models;

[ExcludeFromCodeCoverage]
public class DecisionEngineProductOffered
{
    public decimal ApprovedAmount { get; set; }

    public string ProductCode { get; set; } = string.Empty;
    public string CustomerChannel { get; set; } = string.Empty;
}
