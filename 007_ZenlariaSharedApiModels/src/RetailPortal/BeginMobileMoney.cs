/*
 * Action payload carrying one onboarding item id, accepted wherever IActionData is.
 */
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.Shared.Api.Models.RetailPortal;

public class BeginMobileMoney : IActionData
{
    public uint ACVOnboardingItemId { get; set; }
}
