namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// A component shown as the header of a workflow or of a step.
    /// </summary>
    public interface IWorkflowHeader : IWorkflowComponent
    {
    }
}
