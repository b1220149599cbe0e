/*
 * Maps a workflow row and its assignment slots. A Workflow belongs to a company and a customer,
 * and optionally a loan. It follows a WorkflowDefinition through DefinitionId and tracks status,
 * assigned and working users, creation and last-update audit fields, plus configuration and
 * component data as strings. Virtual navigation properties link it to its detail rows, customer,
 * users, definition and slots. Each WorkflowAssignmentSlot ties a workflow to a team and
 * optionally a user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Database.Administration;
using Zenlaria.Database.Model;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Repository.Workflow.Models
{
    [ExcludeFromCodeCoverage]
    [Table("workflow")]
    public class Workflow
    {
        [Required]
        [Key]
        [Column("id")]
        public UInt32 WorkflowId { get; set; }
        [Column("company_id")]
        public UInt32 CompanyId { get; set; }
        [Column("customer_id")]
        public UInt32 CustomerId { get; set; }
        /// <summary>
        /// Nullable: a workflow need not be tied to a loan.
        /// </summary>
        [Column("loan_id")]
        public UInt32? LoanId { get; set; }
        [Column("status_id")]
        public UInt32 WorkflowStatusId { get; set; }
        [Column("status_updated_utc")]
        public DateTime StatusUpdatedUTC { get; set; }
        [Column("assigned_user_id")]
        public UInt32 AssignedUserId { get; set; }
        [Column("working_user_id")]
        public UInt32 WorkingUserId { get; set; }
        [Column("workflow_definition_id")]
        public UInt32 DefinitionId { get; set; }
        [Column("created_utc")]
        public DateTime CreatedUTC { get; set; }
        [Column("created_by_user_id")]
        public UInt32 CreatedByUserId { get; set; }
        [Column("created_by_user_kind")]
        public UserKind CreatedByUserKind { get; set; }
        /// <summary>
        /// Nullable timestamp and user id, while the matching LastUpdatedUserKind is a plain
        /// non-nullable enum.
        /// </summary>
        [Column("lastupdated_utc")]
        public DateTime? LastUpdatedUTC { get; set; }
        [Column("lastupdated_by_user_id")]
        public UInt32? LastUpdatedByUserId { get; set; }
        [Column("lastupdated_by_user_kind")]
        public UserKind LastUpdatedUserKind { get; set; }
        [Column("initial_configuration")]
        public string InitialConfigurationJson { get; set; }
        [Column("component_data")]
        public string ComponentData { get; set; }
        [Column("review_required")]
        public bool ReviewRequired { get; set; }
        /// <summary>
        /// WorkflowType reads from workflow_controller_type_name, not from a column named
        /// workflow_type.
        /// </summary>
        [Column("workflow_controller_type_name")]
        public string WorkflowType { get; set; }

        /// <summary>
        /// Virtual so the ORM can substitute lazy-loading proxies when that is enabled; otherwise
        /// these stay unloaded unless included in a query.
        /// </summary>
        public virtual ICollection<WorkflowDetail> WorkflowDetails { get; set; }
        public virtual Customer Customer { get; set; }
        public virtual User AssignedUser { get; set; }
        public virtual User LastUpdatedUser { get; set; }
        public virtual WorkflowDefinition WorkflowDefinition { get; set; }
        public virtual IList<WorkflowAssignmentSlot> AssignmentSlots { get; set; }
    }

    [Table("workflow_assignment_slot")]
    public class WorkflowAssignmentSlot
    {
        [Key]
        [Column("id")]
        public uint WorkflowAssignmentSlotId { get; set; }

        [Column("guid")]
        public Guid WorkflowAssignmentSlotGuid { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("workflow_id")]
        public uint WorkflowId { get; set; }

        [Column("team_id")]
        public uint TeamId { get; set; }

        /// <summary>
        /// Nullable: a slot can name a team with no user.
        /// </summary>
        [Column("user_id")]
        public uint? UserId { get; set; }

        [Column("name")]
        public string Name { get; set; }

        /// <summary>
        /// Navigation properties matching TeamId and UserId.
        /// </summary>
        public virtual Team Team { get; set; }
        public virtual User User { get; set; }

    }
}
