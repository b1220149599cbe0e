/*
 * Maps one row of the mobile_money_approval table, tying a company, an ACV onboarding item, a
 * partner and a partner location to one approval status stored as an enum.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Zenlaria.Lms.Api.Enumeration.MobileMoney;

namespace Zenlaria.Database.MobileMoney
{
    [Table("mobile_money_approval")]
    public class MobileMoneyApproval
    {
        [Column("id"), Key]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        /// <summary>
        /// The Column attribute fixes the column name, so renaming this property keeps the
        /// acv_oboarding_id mapping unchanged.
        /// </summary>
        [Column("acv_oboarding_id")]
        public uint ACVOnboardingItemId { get; set; }
        [Column("partner_id")]
        public uint PartnerId { get; set; }

        [Column("partner_location_id")]
        public uint PartnerLocationId { get; set; }

        [Column("status_id")]
        public MobileMoneyApprovalStatus Status { get; set; }
    }
}
