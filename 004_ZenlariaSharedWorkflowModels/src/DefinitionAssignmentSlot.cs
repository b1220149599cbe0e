namespace Zenlaria.Shared.Workflow.Models;
    
/// <summary>
/// Represents an assignment slot that is configured in the Workflow Designer. This record is then used
/// during the execution of a Workflow to create a Workflow queue item for assigning
/// </summary>
public class DefinitionAssignmentSlot
{
    /// <summary>
    /// The unique ID of this assignment slot. This should be unique within a workflow definition.
    /// </summary>
    public Guid SlotGuid { get; set; }
    
    /// <summary>
    /// The unique internal identifier for this assignment slot in the database. This
    /// field is nullable for records that have not been saved yet.
    /// </summary>
    public uint? SlotId { get; set; }

    /// <summary>
    /// The name of the slot as it is configured in the Workflow Designer.
    /// </summary>
    public string? SlotName { get; set; }

    /// <summary>
    /// The unique identifier of the team that the slot will assign to.
    /// </summary>
    public uint TeamId { get; set; }

    /// <summary>
    /// The name of the team for display purposes in the Workflow Designer.
    /// </summary>
    public string? TeamName { get; set; }
}
