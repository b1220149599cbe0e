/*
 * Plain data record for a stored workflow instance: its owner ids, status and when it changed,
 * assigned and working users, definition, creation and update audit fields, plus serialized
 * configuration and component data as strings.
 */
using System;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Models;
public class Workflow
{
    public uint Id { get; set; }
    public uint CompanyId { get; set; }
    public uint CustomerId { get; set; }
    public WorkflowStatus Status { get; set; }
    public DateTime StatusUpdatedUTC { get; set; }
    public uint AssignedUserId { get; set; }
    public uint WorkingUserId { get; set; }
    public uint DefinitionId { get; set; }
    public string InitialConfigurationJson { get; set; } = string.Empty;
    public DateTime CreatedUTC { get; set; }
    public uint CreatedByUserId { get; set; }
    /// <summary>
    /// The update fields are nullable, unlike the created fields, so a workflow that was never
    /// updated carries no value here.
    /// </summary>
    public DateTime? LastUpdatedUTC { get; set; }
    public uint? LastUpdatedByUserId { get; set; }
    public string ComponentData { get; set; } = string.Empty;
    public bool ReviewRequired { get; set; }
    public WorkflowAssignmentSlot[] AssignmentSlots { get; set; }


}
