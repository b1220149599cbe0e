/*
 * Maps one row of workflow_event_history: an event for a workflow within a company. Each row
 * records who raised it, the component and event guids, the event type name, its details and
 * response as JSON text, a data version, and processing start, end and id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("workflow_event_history")]
    public class WorkflowEventHistory
    {
        [Column("id")]
        [Key]

        public uint WorkflowEventHistoryId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("workflow_id")]
        public uint WorkflowId { get; set; }

        [Column("event_date_utc")]
        public DateTime EventDateUTC { get; set; }

        /// <summary>
        /// This is nullable and null by default, unlike WorkflowActivityLog.UserKind, which
        /// defaults to LoanManagementSystemUser.
        /// </summary>
        [Column("user_kind")]
        public UserKind? UserKind { get; set; } = null;

        [Column("user_id")]
        public uint? UserId { get; set; }

        [Column("component_guid")]
        public Guid? ComponentGuid { get; set; }

        [Column("event_guid")]
        public Guid? EventGuid { get; set; }

        [Column("event_type")]
        public string? EventTypeName { get; set; }

        [Column("event_details_json")]
        public string? EventDetailsJSON { get; set; }

        [Column("response_json")]
        public string? ResponseJson { get; set; }

        [Column("data_version")]
        public uint DataVersion { get; set; }

        /// <summary>
        /// Both processing times and ProcessingId are nullable and stay null until a value is
        /// written.
        /// </summary>
        [Column("processing_start_utc")]
        public DateTime? ProcessingStartedOnUTC { get; set; }

        [Column("processing_end_utc")]
        public DateTime? ProcessingEndedOnUTC { get; set; }

        [Column("processing_id")]
        public string? ProcessingId { get; set; }
    }
}
