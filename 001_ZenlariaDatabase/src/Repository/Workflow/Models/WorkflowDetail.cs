/*
 * Maps workflow_details rows as key-value entries for a workflow. Each entry holds its value in a
 * string, decimal or datetime column, with an optional sort order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Repository.Workflow.Models
{
    [ExcludeFromCodeCoverage]
    [Table("workflow_details")]
    public class WorkflowDetail
    {
        [Required]
        [Column("workflow_id")]
        public UInt32 WorkflowId { get; set; }
        [Column("key")]
        public string Key { get; set; }
        [Column("string_value")]
        public string StringValue { get; set;}
        [Column("decimal_value")]
        public decimal? DecimalValue { get; set; }
        [Column("datetime_value")]
        public DateTime? DatetimeValue { get; set; }
        [Column("sort_order")]
        public UInt32? SortOrder { get; set; }

        /// <summary>
        /// Ties the Workflow navigation to the WorkflowId property as its foreign key.
        /// </summary>
        [ForeignKey("WorkflowId")]
        public virtual Workflow Workflow { get; set; }
    }
}
