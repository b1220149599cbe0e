/*
 * Maps one customer_calls row for a call within a company, with optional store, user, customer,
 * appointment and live-check ids plus disposition codes. The two enum properties are stored as
 * their underlying numbers unless the context sets up a converter.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model
{
    [Table("customer_calls")]
	public class CustomerCallLog
    {
        /// <summary>
        /// The Key attribute marks this property as the key and maps it to the id column.
        /// </summary>
        [Column("id")]
        [Key]
        public uint CustomerCallLogId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("store_id")]
        public uint? StoreId { get; set; }

        [Column("user_id")]
        public uint? LMSUserId { get; set; }

        [Column("customer_id")]
        public uint? CustomerId { get; set; }

        /// <summary>
        /// These two ids are non-nullable, so a call log saved without them stores 0 rather than
        /// NULL.
        /// </summary>
        [Column("hdr_id")]
        public uint TransactionHeaderId { get; set; }

        [Column("old_trans_v1_id")]
        public uint OldVersion1TransactionId { get; set; }

        [Column("call_dt")]
        public DateTime? CallDate_UTC { get; set; }

        [Column("spoke_to")]
        public string SpokeTo { get; set; }

        [Column("note")]
        public string Note { get; set; }

        [Column("appt_created")]
        public bool? WasAppointmentCreated { get; set; }

        [Column("appt_id")]
        public uint? AppointmentId { get; set; }

        [Column("number_called")]
        public string PhoneNumberCalled { get; set; }

        [Column("disp_id")]
        public uint CallDispositionId { get; set; }

        [Column("coll_disp_id")]
        public uint? CollectionsDispositionId { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value saves as the enum's zero value; LiveCheckDisposition
        /// below is nullable and can stay NULL.
        /// </summary>
        [Column("auto_pay_action")]
        public AutopayAction AutopayAction { get; set; }

        [Column("live_check_disp_id")]
        public LiveCheckDisposition? LiveCheckDisposition { get; set; }

        [Column("live_check_id")]
        public uint? LiveCheckId { get; set; }

    }
}
