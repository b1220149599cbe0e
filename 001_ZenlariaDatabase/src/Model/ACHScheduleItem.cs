using System;
using System.Linq;

using Zenlaria.Lms.Api.Enumeration.Ach;

using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// will add as interface is needed
    /// </summary>
    /// <remarks>
    /// coverage questionable;
    /// this is a very old legacy model
    /// </remarks>
    [Table("ach_sched")]
    public class ACHScheduleItem
    {
        #region identifiers

        /// <summary>
        /// The key column maps to ACHScheduleItemId and carries no Key attribute, so the key must
        /// be configured in the model builder.
        /// </summary>
        [Column("id")]
        public uint ACHScheduleItemId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("store_id")]
        public uint StoreId { get; set; }

        [Column("user_id")]
        public uint UserId { get; set; }

        [Column("customer_id")]
        public uint? CustomerId { get; set; }

        [Column("trans_hdr_id")]
        public uint TransactionHeaderId { get; set; }

        /// <summary>
        /// The property name is spelled "Agreeement" as written; code that sets or reads it must
        /// use this spelling.
        /// </summary>
        [Column("agreement_id")]
        public uint? AgreeementId { get; set; }

        /// <summary>
        /// batch created by the loan processing batch
        /// and covers all receipts ready to be processed in that batch
        /// which exists now just so we can collect the descriptions for the batch ACH description
        /// </summary>
        [Column("partner_batch_id")]
        public uint PartnerBatchId { get; set; }

        [Column("trans_item_id")]
        public uint TransactionItemId { get; set; }
        /// <summary>
        /// The property name is spelled "DistribtuionTransasction" as written, and it maps to
        /// disb_trans_id.
        /// </summary>
        [Column("disb_trans_id")]
        public uint DistribtuionTransasctionItemId { get; set; }


        /// <summary>
        /// batch created by the ACH group
        /// contains only ACH transactions related to that group;
        /// this identifier should always exist in any schedule item
        /// and used in searching for that one entity
        /// </summary>
        [Column("ach_batch_id")]
        public uint ACHBatchId { get; set; }



        /// <summary>
        /// CreatedBusinessDate is the business date, which can differ from the calendar date of
        /// CreatedOnUTC, for example after the business day has closed.
        /// </summary>
        [Column("created_bus_date")]
        public DateOnly CreatedBusinessDate { get; set; }

        [Column("created_actual_dt")]
        public DateTime CreatedOnUTC { get; set; }

        [Column("is_autopay")]
        public bool IsAutopay { get; set; }

        /// <summary>
        /// merely informational for when ACH is initiated but receipt transaction is not yet approved to process;
        /// specific modifiers in AddReceiptItemRequest reflect the types as of the processing of the receipt ACH schedule
        /// </summary>
        [Column("type_flag")]
        public AchType? AchType { get; set; }

        /// <summary>
        /// offset from the date when the financial agreement wants it sent;
        /// informational only.
        /// </summary>
        [Column("attempt_num")]
        public uint RetryAttemptNumber { get; set; }

        /// <summary>
        /// 0=normal
        /// informational only.
        /// </summary>
        [Column("return_num")]
        public uint ReturnNumber { get; set; }

        [Column("send_date")]
        public DateOnly? SendDate { get; set; }

        /// <summary>
        /// Holds the effective entry date requested for the ACH entry; SendDate is nullable and may
        /// be empty when this is set.
        /// </summary>
        [Column("ee_date")]
        public DateOnly EffectiveEntryDate { get; set; }

        [Column("cutoff_utc_dt")]
        public DateTime? CutoffDateUTC { get; set; }

        [Column("sec_code")]
        public string SECCode { get; set; }

        [Column("description")]
        public string Description { get; set; }

        /// <summary>
        /// decimal keeps the exact cents, with no rounding from binary floating point.
        /// </summary>
        [Column("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// originating institutions' use only;
        /// Credit: 22
        /// Debit: 27
        /// See AchTransCodeTypes
        /// </summary>
        [Column("trancode")]
        public string TransCode { get; set; }

        /// <summary>
        /// Routing and account numbers are strings so that leading zeros are kept.
        /// </summary>
        [Column("routing_num")]
        public string RoutingNumber { get; set; }

        [Column("account_num")]
        public string AccountNumber { get; set; }

        [Column("is_approved")]
        public bool IsApproved { get; set; }

        /// <summary>
        /// A uint that cannot be null, so an item that was never approved holds 0 here, not null;
        /// read IsApproved for the state.
        /// </summary>
        [Column("approved_by")]
        public uint ApprovedByUserId { get; set; }

        [Column("approve_bus_date")]
        public DateOnly? ApprovedOnBusinessDate { get; set; }

        [Column("approved_dt")]
        public DateTime? ApprovedOnUTC { get; set; }

        /// <summary>
        /// Response Received from AFFN
        /// </summary>
        [Column("is_sent")]
        public uint IsSent { get; set; }

        [Column("has_response")]
        public bool HasResponse { get; set; }

        [Column("response_date")]
        public DateOnly? ResponseDate { get; set; }

        [Column("response_actual_dt")]
        public DateTime? ResponseDateUTC { get; set; }

        [Column("response_code")]
        public string ResponseCode { get; set; }

        [Column("response_desc")]
        public string ResponseDescription { get; set; }

        /// <summary>
        /// pointer to the new transaction created after we process the receipt in the ach #
        /// </summary>
        [Column("created_trans_item_id")]
        public uint CreatedTransactionItemId { get; set; }

        [Column("is_cleared")]
        public bool IsCleared { get; set; }

        /// <summary>
        /// cleared really has no value in here
        /// </summary>
        [Column("cleared_bus_date")]
        public DateOnly? ClearedBusinessDate { get; set; }

        [Column("cleared_dt")]
        public DateTime? ClearedOnUTC { get; set; }

        /// <summary>
        /// Unlike the other user ids in this class, this one is a signed int.
        /// </summary>
        [Column("cleared_by")]
        public int ClearedByUserId { get; set; }

        [Column("is_reject")]
        public bool IsRejected { get; set; }

        [Column("is_deleted")]
        public bool IsDeleted { get; set; }

        [Column("deleted_by")]
        public uint DeletedByUserId { get; set; }

        /// <summary>
        /// The property name is spelled "Busienss" as written and maps to delete_bus_date.
        /// </summary>
        [Column("delete_bus_date")]
        public DateOnly? DeletedOnBusienssDate { get; set; }

        [Column("deleted_dt")]
        public DateTime? DeletedOnUTC { get; set; }

        [Column("deleted_note")]
        public string DeletedNote { get; set; }

        /// <summary>
        /// not used
        /// </summary>
        [Column("tracking_ref")]
        public string TrackingRef { get; set; }

        /// <summary>
        /// when we process files for return from the Federal Reserve and the next hop,
        /// this is a collection of the schedule items in that batch that were not cleared
        /// the create the resulting REJECT batch
        /// </summary>
        [Column("query_batch_id")]
        public uint QueryBatchId { get; set; }

        /// <summary>
        /// The flag is stored in a column named only "rcc".
        /// </summary>
        [Column("rcc")]
        public bool IsRCC { get; set; }
        /// <summary>
        /// Stored as the numeric value of AchProviderType; null means no provider is recorded.
        /// </summary>
        [Column("provider_id")]
        public AchProviderType? ACHProvider { get; set; }
        /// <summary>
        /// Nullable because it would default to the legacy standard test for asking questions in ach_int_entry.Description
        /// </summary>
        [Column("is_predictive")]
        public bool? IsPredictive { get; set; }

        // identifies the ACH as a pre-notification batch.
        [Column("is_prenote")]
        public bool? IsPrenote { get; set; }
        #endregion
    }
}
