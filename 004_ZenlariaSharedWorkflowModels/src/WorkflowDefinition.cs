using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Workflow.Models;

/// <summary>
/// Represents a workflow definition as it is configured in Workflow Designer.
/// </summary>
[Serializable]
[ExcludeFromCodeCoverage]
public class WorkflowDefinition
{
    /// <summary>
    /// The unique identifier for the workflow definition.
    /// </summary>
    public uint Id { get; set; }

    /// <summary>
    /// The unique identifier for the company the workflow definition is associated with.
    /// </summary>
    public uint CompanyId { get; set; }

    /// <summary>
    /// The name of the definition
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// The description of the workflow, limited to 500 characters
    /// </summary>
    public string Description { get; set; } = string.Empty;

    /// <summary>
    /// A serialized version of the definition json structure defined in Workflow Designer.
    /// </summary>
    public string ConfigurationJson { get; set; } = string.Empty;

    /// <summary>
    /// The Creation date of the workflow instance in UTC.
    /// </summary>
    public DateTime CreatedUTC { get; set; }

    /// <summary>
    /// The user identifier that created the workflow definition.
    /// </summary>
    public uint CreatedByUserId { get; set; }

    /// <summary>
    /// The username of the user who created the workflow definition.
    /// </summary>
    public string CreatedByUserName { get; set; } = string.Empty;

    /// <summary>
    /// The last updated date of the workflow instance in UTC
    /// </summary>
    public DateTime LastUpdatedUTC { get; set; }

    /// <summary>
    /// The user identifier that last updated the workflow definition.
    /// </summary>
    public uint LastUpdatedByUserId { get; set; }

    /// <summary>
    /// The username of the user who last updated the workflow definition.
    /// </summary>
    public string LastUpdatedByUserName { get; set; } = string.Empty;

    /// <summary>
    /// The status of the workflow definition either a 0/1 for inactive or active.
    /// </summary>
    public bool Status { get; set; }

    /// <summary>
    /// The zenlaria icon associated to the current workflow instance.
    /// </summary>
    public ZenlariaIconClass.ZenlariaIcon WorkflowIcon { get; set; }

    /// <summary>
    /// The type of workflow used for filtering (ex. "Loan", "Account", "Application").
    /// </summary>
    public string WorkflowType { get; set; } = string.Empty;

    /// <summary>
    /// The CSS-supported color to be displayed in the background for the current workflow.
    /// </summary>
    /// <remarks>
    /// Workflows will be displayed with their type-mapped css class and the color defined here should be applied
    /// to the --wf-wrapper-bg-color.
    /// </remarks>
    public string BackgroundColor { get; set; } = string.Empty;

    /// <summary>
    /// The array of assignment slots for this definition, if any exist.
    /// </summary>
    public DefinitionAssignmentSlot[] AssignmentSlots { get; set; } = [];
}
