/*
 * Maps one row of workflow_activity_log: an event entry for a workflow within a company, with its
 * UTC time, the acting user and user kind, an optional component, a category, free text and an IP
 * address.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("workflow_activity_log")]
    public class WorkflowActivityLog
    {
        [Key]
        [Column("id")]
        public uint WorkflowActivityLogId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("workflow_id")]
        public uint WorkflowId { get; set; }

        [Column("event_date_utc")]
        public DateTime EventDateUTC { get; set; }

        [Column("user_id")]
        public uint? UserId { get; set; }

        /// <summary>
        /// This defaults to LoanManagementSystemUser when not set, while UserId itself may stay
        /// null.
        /// </summary>
        [Column("user_kind")]
        public UserKind UserKind { get; set; } = UserKind.LoanManagementSystemUser;

        [Column("component_guid")]
        public Guid? ComponentGuid { get; set; }

        [Column("component_name")]
        public string? ComponentName { get; set; }

        /// <summary>
        /// This is typed as the ActivityCategory enum, though the column is event_category_id.
        /// Entry below maps to event_description.
        /// </summary>
        [Column("event_category_id")]
        public ActivityCategory ActivityCategory { get; set; }

        [Column("event_description")]
        public string? Entry { get; set; } = null;

        [Column("ip_address")]
        public string? IpAddress { get; set; }
    }
}
