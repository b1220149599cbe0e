/*
 * Workflow error kinds: None as the zero default, or a locked workflow.
 */
namespace Zenlaria.Shared.Workflow.Models
{
    public enum ExceptionType
    {
        None = 0,
        WorkflowLocked = 1
    }
}
