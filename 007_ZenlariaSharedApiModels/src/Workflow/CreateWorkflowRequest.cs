using Zenlaria.Lms.Api.Enumeration.Workflow;

namespace Zenlaria.Shared.Api.Models.Workflow;

public class CreateWorkflowRequest
{
    public uint WorkflowDefinitionId { get; set; }
    public uint? WorkflowStatusId{ get; set; }
    /// <summary>
    /// Defaults to an empty list, so a request with no attachments is still valid to enumerate.
    /// </summary>
    public IEnumerable<WorkflowAttachmentPoint> Attachments { get; set; } = new List<WorkflowAttachmentPoint>();
}

/// <summary>
/// There is no parameterless constructor, so deserializers need to use this constructor or will
/// fail to build the object.
/// </summary>
public class WorkflowAttachmentPoint
{
    // a non-empty constructor to give a compile error at all use sites that must select an
    // Attachment Type.
    public WorkflowAttachmentPoint(WorkflowAttachmentType attachmentType, 
                                   uint attachmentId, 
                                   uint priority = 0)
    {
        AttachmentType = attachmentType;
        AttachmentId = attachmentId;
        Priority = priority;
    }

    public WorkflowAttachmentType AttachmentType { get; set; }
    public uint AttachmentId { get; set; }
    public uint Priority { get; set; }
}
