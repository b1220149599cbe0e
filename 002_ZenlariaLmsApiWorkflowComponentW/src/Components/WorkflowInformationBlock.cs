using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Base information block component.
/// </summary>
public abstract class WorkflowInformationBlock : WorkflowComponent, IWorkflowInformationBlock
{
    /// <inheritdoc />
    public bool IsCollapsed { get; set; }
}
