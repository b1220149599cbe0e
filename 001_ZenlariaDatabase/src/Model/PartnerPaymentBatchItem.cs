using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// An item of a partner payment batch
    /// </summary>
    [Table("partner_payment_item")]

    public class PartnerPaymentBatchItem
    {
        /// <summary>
        /// The item identifier
        /// </summary>
        [Column("id")]
        [Key]
        public uint PartnerPaymentItemId { set; get; }

        /// <summary>
        /// The company identifier
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { set; get; }

        /// <summary>
        /// The partner identifier
        /// </summary>
        [Column("partner_id")]
        public uint PartnerId { set; get; }

        /// <summary>
        /// The partner payment batch identifier
        /// </summary>
        [Column("batch_id")]
        public uint PartnerPaymentBatchId { set; get; }

        /// <summary>
        /// The loan funding queue identifier
        /// </summary>
        [Column("funding_queue_id")]
        public uint LoanFundingQueueId { set; get; }
    }
}
