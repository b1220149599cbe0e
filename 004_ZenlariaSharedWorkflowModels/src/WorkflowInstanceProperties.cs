using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Api.Models.Workflow;

namespace Zenlaria.Shared.Workflow.Models;

/// <summary>
/// A set of properties used for backing a <see cref="WorkflowDefinition"/> in a queue item.
/// </summary>
[Serializable]
public class WorkflowInstanceProperties
{
    /// <summary>
    /// The unique identifier for the company the associated <see cref="WorkflowDefinition"/> belongs to.
    /// </summary>
    public uint CompanyId { get; set; }

    /// <summary>
    /// A list of points of data that is used to describe the root of the workflow cycle. 
    /// </summary>
    public List<WorkflowAttachmentPoint> AttachmentPoints { get; set; } = new List<WorkflowAttachmentPoint>();

    /// <summary>
    /// A unique customer identifier for the customer that is associated with the instance.
    /// </summary>
    public uint CustomerId => this.AttachmentPoints.FirstOrDefault(x => x is { AttachmentType: WorkflowAttachmentType.CustomerId, Priority: 0 })?.AttachmentId ?? 0;

    /// <summary>
    /// A unique user identifier for the user that the workflow instance is currently assigned to.
    /// </summary>
    public uint UserId { get; set; }

    /// <summary>
    /// The type of user the <see cref="UserId"/> is referencing.
    /// </summary>
    public UserKind UserKind { get; set; } = UserKind.CustomerPortalUser;

    /// <summary>
    /// Gets the user that the workflow instance is currently assigned to.
    /// </summary>
    [JsonIgnore]
    public UserId UserInfo => new UserId(UserId, UserKind);

    /// <summary>
    /// A unique identifier for the loan that the workflow instance may be a child of.
    /// </summary>
    [JsonIgnore]
    public uint? LoanId => this.AttachmentPoints.FirstOrDefault(x => x is { AttachmentType: WorkflowAttachmentType.TransactionHeaderId, Priority: 0 })?.AttachmentId;

    /// <summary>
    /// A unique identifier for the application that the workflow instance is a child of.
    /// </summary>
    [JsonIgnore]
    public uint? ApplicationId => this.AttachmentPoints.FirstOrDefault(x => x is { AttachmentType: WorkflowAttachmentType.LoanApplicationId, Priority: 0 })?.AttachmentId;

    /// <summary>
    /// A unique workflow identifier for the instance of the <see cref="WorkflowDefinition"/> attached to the journey.
    /// </summary>
    public uint? WorkflowId { get; set; }

    /// <summary>
    /// A unique identifier for the <see cref="WorkflowDefinition"/> that was used to initiate the workflow cycle.
    /// </summary>
    public uint WorkflowDefinitionId { get; set; }

    /// <summary>
    /// The current status of the workflow instance this journey set is attached to.
    /// </summary>
    /// <remarks>
    /// This may be stale information, and should not be directly used, rather <see cref="Workflow.WorkflowStatus"/> should.
    /// </remarks>
    public uint WorkflowStatusId
    {
        // Reads through WorkflowStatus, which is excluded from JSON and binary serialization. This
        // int property is the form that gets persisted.
        get => WorkflowStatus.StatusId;
        // Setting the ID rebuilds the status object, so after deserialization WorkflowStatus is
        // restored from this value.
        set => this.WorkflowStatus = WorkflowStatus.FromStatusId(value);
    }

    /// <summary>
    /// The current status of the workflow instance this journey set is attached to.
    /// </summary>
    [JsonIgnore]
    [field:NonSerialized]
    public WorkflowStatus WorkflowStatus { get; set; }

    /// <summary>
    /// The date and time of which the workflow was initialized in UTC/GMT.
    /// </summary>
    public DateTime CreatedUTC { get; set; }

    /// <summary>
    /// A value to determine if the active step in a workflow should notify the user that the operation
    /// has a pending task that requires a review.
    /// </summary>
    public bool IsReviewRequired { get; set; }

    /// <summary>
    /// The initialized instance of the workflow component that is executing the core business logic
    /// for the current step.
    /// </summary>
    [JsonIgnore]
    [field:NonSerialized]
    public IWorkflow? Workflow { get; set; }
    
    public uint? InstanceId { get; set; }
    
    /// <summary>
    /// Adds an attachment point of the given type at the given priority, moving existing attachment points
    /// of the same type with an equal or lower importance one priority further down.
    /// </summary>
    /// <param name="type">The type of attachment point to add.</param>
    /// <param name="objectId">The ID of the object to associate with the attachment point.</param>
    /// <param name="priority">The priority of the new attachment point. Default is 0.</param>
    public void AppendAttachmentPoint(WorkflowAttachmentType type, uint objectId, uint priority = 0)
    {
        // Shifts same-type entries at or below the new priority down one place, so the new item
        // can take the slot. Example: priorities 0 and 1, inserting at 0, become 1 and 2 with the
        // new item at 0. Priorities are adjusted, but gaps are not closed.
        foreach (var item in this.AttachmentPoints.Where(x => x.AttachmentType == type && x.Priority >= priority))
        {
            item.Priority += 1;
        }

        this.AttachmentPoints.Add(new WorkflowAttachmentPoint(type, objectId, priority));
    }

    /// <summary>
    /// Replaces a range of attachment points of a given type with a new set of IDs.
    /// </summary>
    /// <param name="type">The type of attachment point to replace.</param>
    /// <param name="objectIds">The new list of object IDs to associate with the attachment type.</param>
    public void ReplaceRange(WorkflowAttachmentType type, IEnumerable<uint> objectIds)
    {
        // Clears the type first, so the new IDs are numbered 0, 1, 2 in input order. An empty
        // sequence leaves no points of that type.
        RemoveAttachmentPoint(type);
        uint priority = 0;
        foreach (var objectId in objectIds)
        {
            AttachmentPoints.Add(new WorkflowAttachmentPoint(type, objectId, priority));
            priority++;
        }
    }

    /// <summary>
    /// Removes all attachment points of the specified type.
    /// </summary>
    /// <param name="type">The type of attachment point to remove.</param>
    public void RemoveAttachmentPoint(WorkflowAttachmentType type)
    {
        this.AttachmentPoints.RemoveAll(x => x.AttachmentType == type);
    }

    /// <summary>
    /// Removes attachment points of the specified type and adds a new attachment point
    /// with the given object ID, overwriting any existing attachment points of the same type.
    /// </summary>
    /// <param name="type">The type of attachment point to replace.</param>
    /// <param name="objectId">The ID of the object to associate with the new attachment point.</param>
    public void ReplaceAttachmentPoint(WorkflowAttachmentType type, uint objectId)
    {
        // Drops every point of this type, so the single new point at priority 0 becomes the only
        // one.
        this.AttachmentPoints.RemoveAll(x => x.AttachmentType == type);
        AttachmentPoints.Add(new WorkflowAttachmentPoint(type, objectId));
    }
    
    /// <summary>
    /// Gets the ID of the attachment point of a given type, based on priority if there are multiple.
    /// </summary>
    /// <param name="attachmentType">The type of attachment point to retrieve the ID for.</param>
    /// <returns>The ID of the attachment point already existing, if otherwise, 
    /// null if no attachment point exists for the specified type.</returns>
    public uint? GetAttachmentPointId(WorkflowAttachmentType attachmentType)
    {
        // Returns the lowest-priority ID for the type, or null when the type has none.
        return AttachmentPoints?
            .Where(attachment => attachment.AttachmentType == attachmentType)
            .OrderBy(attachment => attachment.Priority)
            .Select(attachment => (uint?)attachment.AttachmentId)
            .FirstOrDefault();
    }
}
