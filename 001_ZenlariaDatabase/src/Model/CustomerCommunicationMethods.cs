/*
 * Holds communication-method rows for a customer, combining the in and out flags and times with
 * text category, type name, name and status columns. There is no Table attribute or navigation
 * property, so the table or view comes from the context, and Type holds the numeric type id while
 * CommunicationType holds text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Database.Model.Sys;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    public class CustomerCommunicationMethods
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("comm_cat")]
        public string Category { get; set; }

        [Column("sys_comm_type_id")]
        public uint Type { get; set; }

        [Column("comm_type")]
        public string CommunicationType { get; set; }

        [Column("comm_name")]
        public string CommunicationName { get; set; }

        /// <summary>
        /// Status is a string here, unlike the bool Status columns in the other customer models.
        /// </summary>
        [Column("sts")]
        public string Status { get; set; }

        [Column("is_in")]
        public bool IsIn { get; set; }

        [Column("in_dt")]
        public DateTime? InDateTime { get; set; }

        [Column("is_out")]
        public bool IsOut { get; set; }

        [Column("out_dt")]
        public DateTime? OutDateTime { get; set; }

        [Column("created_dt")]
        public DateTime? CreatedDateTime { get; set; }
    }
}
