namespace Zenlaria.Shared.Workflow.Models;
    
/// <summary>
/// Represents the guid of the slot to assign a user to and the user to assign
/// </summary>
public class AssignWorkflowSlot
{
    /// <summary>
    /// The guid of the assignment slot to assign
    /// </summary>
    public Guid SlotGuid { get; set; }

    /// <summary>
    /// The user to assign to the slot. Use null to unassign the user from
    /// the slot.
    /// </summary>
    public uint? UserId { get; set; }
}
