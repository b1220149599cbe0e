/*
 * Workflow component that can additionally be collapsed or expanded.
 */
namespace Zenlaria.Shared.Workflow.Models
{
    public interface IWorkflowInformationBlock : IWorkflowComponent
    {
        public bool IsCollapsed { get; set; }
    }
}
