/*
 * Pairs a partner location id with an onboarding item id; not IActionData.
 */
namespace Zenlaria.Shared.Api.Models.RetailPortal;

public class CreateMobileMoneyApproval
{
    public uint PartnerLocationId { get; set; }

    public uint AcvOnboardingItemId { get; set; }
}
