using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Workflow component that handles the header at the top of a workflow.
/// </summary>
[Serializable]
public class WorkflowHeader : WorkflowComponent, IWorkflowHeader
{
    /// <inheritdoc />
    public Dictionary<string, int> DisplayDetails { get; set; } = new();
}
