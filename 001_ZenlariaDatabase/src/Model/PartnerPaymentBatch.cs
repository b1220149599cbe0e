using System.ComponentModel.DataAnnotations.Schema;
using Zenlaria.Lms.Api.Enumeration.Loan;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// A partner payment batch
    /// </summary>
    [Table("partner_payment_batch")]
    public class PartnerPaymentBatch
    {
        /// <summary>
        /// The partner payment batch identifier
        /// </summary>
        [Column("id")]
        public uint PartnerPaymentBatchId { set; get; }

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
        /// The user who created the batch
        /// </summary>
        [Column("user_id")]
        public uint CreatedByUserId { set; get; }

        /// <summary>
        /// The creation time of the batch
        /// </summary>
        [Column("created_dt")]
        public DateTime CreatedOnUTC { set; get; }

        /// <summary>
        /// The type of the batch
        /// </summary>
        [Column("batch_type")]
        public PartnerPaymentBatchType PartnerPaymentBatchType { set; get; }

        /// <summary>
        /// The total number of payments in the batch
        /// </summary>
        [Column("total_number")]
        public uint TotalNumber { set; get; }

        /// <summary>
        /// The total amount for all payments in the batch
        /// </summary>
        [Column("total_amount")]
        public decimal TotalAmount { set; get; }

        /// <summary>
        /// The funding method
        /// </summary>
        [Column("funding_method_id")]
        public FundingMethod FundingMethod { set; get; }

        /// <summary>
        /// The payment transaction item identifier
        /// </summary>
        [Column("payment_trans_id")]
        public uint PaymentTransactionItemId { set; get; }

        /// <summary>
        /// The return transaction identifier
        /// </summary>
        [Column("returned_trans_id")]
        public uint ReturnTransactionId { set; get; }
    }
}
