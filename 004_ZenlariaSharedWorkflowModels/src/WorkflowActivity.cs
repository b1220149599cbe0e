using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.Workflow;

namespace Zenlaria.Shared.Workflow.Models;

/// <summary>
/// Contains information for retrieving high level activity log information for a workflow.
/// </summary>
[ExcludeFromCodeCoverage]
public class WorkflowActivity
{
    /// <summary>Initializes a new instance of the <see cref="WorkflowActivity" />.</summary>
    public WorkflowActivity() { }

    /// <summary>
    /// The internal unique identifier for the workflow activity.
    /// </summary>
    public uint WorkflowActivityLogId { get; set; }

    /// <summary>
    /// The unique identifier for the company the workflow belongs to.
    /// </summary>
    public uint CompanyId { get; set; }

    /// <summary>
    /// The unique identifier for the workflow.
    /// </summary>
    public uint WorkflowId { get; set; }

    /// <summary>
    /// The timestamp this activity event occurred (in UTC).
    /// </summary>
    public DateTime EventDateUTC { get; set; }

    /// <summary>
    /// A display name the back-end service is providing to identify who did the activity.
    /// Most often it will be a Loan ID or Zenlaria LMS user ID <see cref="VerentLMSUser"/>.
    /// </summary>
    public string VerentLMSUser { get; set; } = string.Empty;

    /// <summary>
    /// The unique identifier for the workflow step, if this activity happened while on a step.
    /// </summary>
    public Guid? ComponentGuid { get; set; }

    /// <summary>
    /// The name of the workflow step, if this activity happened while on a step.
    /// </summary>
    public string? ComponentName { get; set; }

    /// <summary>
    /// The type of activity that took place at the <see cref="EventDateUTC"/>
    /// </summary>
    public ActivityCategory ActivityCategory { get; set; }

    /// <summary>
    /// A free form value that will provide more context to the activity (failure details, status, previous/new, etc).
    /// </summary>
    public string Entry { get; set; } = string.Empty;
}
