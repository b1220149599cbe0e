/*
 * List entry for a workflow definition.
 */
namespace Zenlaria.Shared.Api.Models.Workflow;

public class WorkflowDefinitionListItem
{
    /// <summary>
    /// This is the only constructor, so no instance exists without all three values, though the
    /// setters still allow later changes.
    /// </summary>
    public WorkflowDefinitionListItem(uint workflowDefinitionId, string workflowDefinitionName, string description)
    {
        WorkflowDefinitionId = workflowDefinitionId;
        WorkflowDefinitionName = workflowDefinitionName;
        Description = description;
    }

    public uint WorkflowDefinitionId { get; set; }
    public string WorkflowDefinitionName { get; set; }
    public string Description { get; set; }
}
