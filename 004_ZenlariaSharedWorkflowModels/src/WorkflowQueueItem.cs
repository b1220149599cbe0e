using System.Diagnostics.CodeAnalysis;
using Telerik.FontIcons;

namespace Zenlaria.Shared.Workflow.Models;

/// <summary>
/// A queue item is a "lock on" a given subject on the back end while a customer is going through a journey.
/// </summary>
[SuppressMessage("Usage", "CA2227:Collection properties should be read only", Justification = "This is a Serializable object that needs collection properties to be settable")]
[Serializable]
[ExcludeFromCodeCoverage]
public class WorkflowQueueItem
{
    /// <summary>
    /// The unique identifier for the workflow instance that is being represented by this queue item.
    /// </summary>
    public uint WorkflowId { get; set; }

    /// <summary>
    /// The unique identifier for the company this workflow queue item belongs to.
    /// </summary>
    public uint CompanyId { get; set; }

    /// <summary>
    /// The unique identifier for the customer entity that this workflow is associated with.
    /// </summary>
    public uint CustomerId { get; set; }

    /// <summary>
    /// The human-readable name for the customer for whom the workflow pertains.
    /// </summary>
    public string CustomerName { get; set; } = string.Empty;

    /// <summary>
    /// The status of this instance that is returned from the back end.
    /// </summary>
    public WorkflowStatus Status { get; set; }

    /// <summary>
    /// The date and time that the status of the workflow last changed.
    /// </summary>
    public DateTime StatusUpdatedUTC { get; set; }

    /// <summary>
    /// The unique identifier of the user that the workflow queue item is assigned to.
    /// </summary>
    public uint AssignedUserId { get; set; }
    
    /// <summary>
    /// The full name of the user that the workflow queue item is assigned to, used for display purposes.
    /// </summary>
    public string AssignedUserName { get; set; } = string.Empty;

    /// <summary>
    /// The unique identifier of the user that is modifying the instance.
    /// </summary>
    public uint WorkingUserId { get; set; }

    /// <summary>
    /// The unique identifier of the workflow definition.
    /// </summary>
    public uint DefinitionId { get; set; }

    /// <summary>
    /// The date and time of which the workflow was initialized in UTC/GMT.
    /// </summary>
    public DateTime CreatedUTC { get; set; }

    /// <summary>
    /// The unique identifier of the user that created the workflow.
    /// </summary>
    public uint CreatedByUserId { get; set; }

    /// <summary>
    /// The date and time that the workflow was last updated in UTC/GMT.
    /// </summary>
    public DateTime? LastUpdatedUTC { get; set; }

    /// <summary>
    /// The unique ID of the user that last updated the work flow.
    /// </summary>
    public uint? LastUpdatedByUserId { get; set; }

    /// <summary>
    /// The username of the user that last updated the work flow, to be used for display purposes.
    /// </summary>
    public string LastUpdatedByUserName { get; set; } = string.Empty;

    /// <summary>
    /// The type of workflow used for filtering (ex. "Loan", "Account", "Application").
    /// </summary>
    public string WorkflowType { get; set; } = string.Empty;

    /// <summary>
    /// A value to determine if the active step in a workflow should notify the user that the operation
    /// has a pending task that requires a review.
    /// </summary>
    public bool ReviewRequired { get; set; }

    /// <summary>
    /// The unique name of the <see cref="WorkflowDefinition"/> that was used to initiate the workflow cycle.
    /// </summary>
    public string WorkflowDefinitionName { get; set; } = string.Empty;

    /// <summary>
    /// The zenlaria icon associated to the current workflow instance.
    /// A <see cref="Telerik.FontIcons.FontIcon"/> can be constructed 
    /// using the following syntax:
    /// <code>
    /// new FontIcon(WorkflowIcon.ToString());
    /// </code>
    /// </summary> 
    public FontIcon? WorkflowIcon { get; set; }
    
    /// <summary>
    /// Boolean indicating if the workflow is in a locked state. If <see langword="true"/>, the current user
    /// may not modify this workflow.
    /// </summary>
    public bool IsLocked { get; set; }

    /// <summary>
    /// The name of the user who has locked the workflow and thus prevented editing with the UI.
    /// Can be null if <see cref="IsLocked"/> is <see langword="false"/>.</summary>
    public string LockedByUser { get; set; } = string.Empty;

    /// <summary>
    /// Starts as an empty array, so serialized items always carry an array even when no details
    /// exist.
    /// </summary>
    public WorkflowQueueDetail[] QueueDetail { get; set; } = new List<WorkflowQueueDetail>().ToArray();

    /// <summary>
    /// Indicates if the current user is able to open this Queue Item.
    /// Prevents clicking the Queue Item and becoming stuck in a spinner loading
    /// page without an error. (ex. Loan that has been cancelled).
    /// </summary>
    public bool CanOpen { get; set; }

    /// <summary>
    /// The array of assignments associated with the queue item.
    /// </summary>
    public WorkflowAssignmentSlot[] AssignmentSlots { get; set; }
    
    /// <summary>
    /// Gets or sets the color displayed in the background for the current workflow.
    /// </summary>
    /// <remarks>
    /// Workflows will be displayed with their type-mapped css class and the color defined here should be applied
    /// to the --wf-wrapper-bg-color.
    /// </remarks>
    public string BackgroundColor { get; set; } = string.Empty;
}
