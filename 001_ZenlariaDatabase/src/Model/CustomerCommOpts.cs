/*
 * Maps customer_comm_opts rows that record, for each customer and communication type, the in and
 * out flags with their times, and links each row to its SysCommTypes entry.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Database.Model.Sys;
namespace Zenlaria.Database.Model
{
    [Table("customer_comm_opts")]
    [ExcludeFromCodeCoverage]
    public class CustomerCommOpts
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("sys_comm_type_id")]
        public uint Type { get; set; }

        [Column("is_in")]
        public bool IsIn { get; set; }

        [Column("in_dt")]
        public DateTime? InDateTime { get; set; }

        [Column("is_out")]
        public bool IsOut { get; set; }

        [Column("out_dt")]
        public DateTime? OutDateTime { get; set; }

        /// <summary>
        /// ForeignKey("Type") binds this navigation to the Type column, so Entity Framework loads
        /// the SysCommTypes row whose key equals Type when a query includes it.
        /// </summary>
        [ForeignKey("Type")]
        public SysCommTypes SysCommType { get; set; }
    }
}
