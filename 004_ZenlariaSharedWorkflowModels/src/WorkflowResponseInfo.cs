/*
 * Bundles an optional workflow with optional exception details, either possibly null.
 */
namespace Zenlaria.Shared.Workflow.Models
{
    public class WorkflowResponseInfo
    {
        public IWorkflow? Workflow { get; set; }

        public ExceptionInfo? Exceptiondetails { get; set; }
    }
}
