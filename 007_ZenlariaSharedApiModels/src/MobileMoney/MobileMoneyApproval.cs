/*
 * Approval record that links an onboarding item, vehicle, customer and loan header, plus an
 * optional partner and partner location, by id.
 */
namespace Zenlaria.Shared.Api.Models.MobileMoney
{
    public class MobileMoneyApproval
    {
        public uint Id { get; set; }
        public uint AcvOnboardingItemId { get; set; }
        public uint VehicleId { get; set; }
        public uint CustomerId { get; set; }
        public uint? PartnerId { get; set; }
        public uint? PartnerLocationId { get; set; }
        public uint LoanHeaderId { get; set; }
    }
}
