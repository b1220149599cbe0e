using Zenlaria.Lms.Api.Enumeration.Workflow;

namespace Zenlaria.Shared.Workflow.Models;

/// <summary>
/// Represents a custom attachment point that can be associated with a <see cref="WorkflowInstanceProperties"/>.
/// </summary>
public class WorkflowAttachmentPoint
{
    /// <summary>
    /// Constructs a new instance of the <see cref="WorkflowAttachmentPoint"/>` class.
    /// </summary>
    /// <param name="attachmentType">The type of the attachment.</param>
    /// <param name="attachmentId">The unique identifier of the attachment in its own table.</param>
    /// <param name="priority">The priority of the attachment point. Default is 0.</param>
    public WorkflowAttachmentPoint(WorkflowAttachmentType attachmentType, uint attachmentId, uint priority = 0)
    {
        // No validation is done: zero is a valid attachment ID, and priority 0 is the most
        // important entry for its type.
        AttachmentType = attachmentType;
        AttachmentId = attachmentId;
        Priority = priority;
    }

    /// <summary>
    /// The type of the attachment.
    /// </summary>
    public WorkflowAttachmentType AttachmentType { get; set; }

    /// <summary>
    /// The unique identifier of the attachment in its own table.
    /// </summary>
    public uint AttachmentId { get; set; }

    /// <summary>
    /// The priority of which the attachment should be considered. 0 priority should be the most important attachment
    /// for a queue item.
    /// </summary>
    public uint Priority { get; set; }
}
