/*
 * Defines a workflow template and related shapes. WorkflowDefinition maps a company's definitions
 * with audit fields, on/off status, icon, type, name, description, configuration text and color.
 * WorkflowDefinitionAssignmentSlot maps the team slots declared for a definition.
 * WorkflowDefinitionRepoModel is a plain copy of the definition fields plus creator and updater
 * names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Repository.Workflow.Models
{
    [ExcludeFromCodeCoverage]
    [Table("workflow_definitions")]
    public class WorkflowDefinition
    {
        [Required]
        [Key]
        [Column("id")]
        public UInt32 Id { get; set; }
        [Column("company_id")]
        public UInt32 CompanyId { get; set; }
        [Column("created_utc")]
        public DateTime CreatedUTC { get; set; }
        [Column("created_by_user_id")]
        public UInt32 CreatedByUserId { get; set; }
        [Column("lastupdated_utc")]
        public DateTime LastUpdatedUTC { get; set; }
        [Column("lastupdated_by_user_id")]
        public UInt32 LastUpdatedByUserId { get; set; }
        /// <summary>
        /// A bool, unlike Workflow's numeric status id, so a definition is only on or off.
        /// </summary>
        [Column("status")]
        public bool Status { get; set; }
        /// <summary>
        /// Typed as the nested ZenlariaIcon enum of ZenlariaIconClass.
        /// </summary>
        [Column("workflow_icon")]
        public ZenlariaIconClass.ZenlariaIcon WorkflowIcon { get; set; }
        /// <summary>
        /// String defaults mean a new instance starts with empty text rather than null, though a
        /// null column read from the database still yields null.
        /// </summary>
        [Column("workflow_type")]
        public string WorkflowType { get; set; } = string.Empty;

        [Column("name")]
        public string Name { get; set; } = string.Empty;
        [Column("description")]
        public string Description { get; set; } = string.Empty;
        [Column("configuration")]
        public string ConfigurationJson { get; set; } = string.Empty;
        [Column("background_color")]
        public string BackgroundColor { get; set; } = string.Empty;
    }

    /// <summary>
    /// Slot declared on a definition: guid, team and name, without the workflow id and optional
    /// user that WorkflowAssignmentSlot adds.
    /// </summary>
    [Table("workflow_definition_slot")]
    public class WorkflowDefinitionAssignmentSlot
    {
        [Key]
        [Column("id")]
        public uint WorkflowDefinitionSlotId { get; set; }

        [Column("guid")]
        public Guid WorkflowDefinitiontSlotGuid { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("workflow_definition_id")]
        public uint WorkflowDefinitionId { get; set; }

        [Column("team_id")]
        public uint TeamId { get; set; }

        [Column("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Mirrors WorkflowDefinition field for field and adds CreatedByUserName and
    /// LastUpdatedByUserName, which the mapped entity lacks, so repository code must fill them from
    /// users.
    /// </summary>
    public class WorkflowDefinitionRepoModel
    {
        public uint Id { get; set; }
        public uint CompanyId { get; set; }
        public DateTime CreatedUTC { get; set; }
        public uint CreatedByUserId { get; set; }
        public DateTime LastUpdatedUTC { get; set; }
        public uint LastUpdatedByUserId { get; set; }
        public bool Status { get; set; }
        public ZenlariaIconClass.ZenlariaIcon WorkflowIcon { get; set; }
        public string WorkflowType { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string CreatedByUserName { get; set; } = string.Empty;
        public string LastUpdatedByUserName { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string ConfigurationJson { get; set; } = string.Empty;
        public string BackgroundColor { get; set; } = string.Empty;
    }
}
