/*
 * Maps customer_call_loan rows, each joining a call log id to an appointment id and a transaction
 * header id within one company, as plain ids with no navigation properties.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    [Table("customer_call_loan")]
    public class CustomerCallLogLoan
    {
        [Column("id")]
        [Key]
        public uint CustomerCallLogLoanId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("call_id")]
        public uint CustomerCallLogId { get; set; }

        [Column("appt_id")]
        public uint CustomerAppointmentId { get; set; }

        [Column("hdr_id")]
        public uint TransactionHeaderId { get; set; }
    }
}
