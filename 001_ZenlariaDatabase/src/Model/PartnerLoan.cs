using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Represents a partner loan
    /// </summary>
    [Table("partner_loan")]
    public class PartnerLoan
    {
        /// <summary>
        /// The partner loan identifier
        /// </summary>
        [Column("id")]
        public uint PartnerLoanId { get; set; }

        /// <summary>
        /// The company identifier
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set; }

        /// <summary>
        /// The partner identifier
        /// </summary>
        [Column("partner_id")]
        public uint PartnerId { get; set; }

        /// <summary>
        /// The partner program identifier
        /// </summary>
        [Column("partner_program_id")]
        public uint PartnerProgramId { get; set; }

        /// <summary>
        /// The partner user identifier
        /// </summary>
        [Column("partner_user_id")]
        public uint PartnerUserId { get; set; }

        /// <summary>
        /// The partner location identifier
        /// </summary>
        [Column("partner_location_id")]
        public uint PartnerLocationId { get; set; }

        /// <summary>
        /// The transaction header identifier
        /// </summary>
        [Column("hdr_id")]
        public uint TransactionHeaderId { get; set; }
    }
}
