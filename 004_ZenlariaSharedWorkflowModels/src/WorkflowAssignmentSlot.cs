namespace Zenlaria.Shared.Workflow.Models;
    
/// <summary>
/// Represents an assignment slot that exists on the current step of a workflow
/// during execution.
/// </summary>
public class WorkflowAssignmentSlot
{
    /// <summary>
    /// The GUID of this assignment slot. The GUID is unique for the current 
    /// step of a workflow that is executing, as well as GUIDs of slots 
    /// configured in Workflow Designer.
    /// </summary>
    public Guid SlotGuid { get; set; }

    /// <summary>
    /// The name of the slot as it is is configured in the Workflow Designer.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// The team assigned to this slot that can claim the ticket for this slot.
    /// </summary>
    public uint TeamId { get; set; }

    /// <summary>
    /// The name of the team assigned to the slot for display purposes.
    /// </summary>
    public string? TeamName { get; set; }

    /// <summary>
    /// The user that is assigned to the slot on the step. This can be null if no
    /// one is assigned to the ticket.
    /// </summary>
    public uint? UserId { get; set; }

    /// <summary>
    /// The full name of the user for display purposes. Null if no user is assigned to 
    /// this slot.
    /// </summary>
    public string? UserFullName { get; set; }

    /// <summary>
    /// A boolean value indicating if someone is assigned to this slot.
    /// </summary>
    public bool IsAssigned { get; set; }

    /// <summary>
    /// Indicates that the current user executing the step is logged into a workstation and
    /// eligible to claim the assignment by assigning it to oneself.
    /// </summary>
    public bool CanAssignToSelf { get; set; }    

    /// <summary>
    /// Indicates that the current user executing the step has permission and can assign this
    /// slot to other eligible users. 
    /// </summary>
    public bool CanAssignToOthers { get; set; }
}
