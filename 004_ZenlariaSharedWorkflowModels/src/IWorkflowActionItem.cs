/*
 * Action entry offered on a workflow: a display token, the instance properties it reads, an
 * inclusion condition and a component string.
 */
#nullable disable
using Zenlaria.Shared.Api.Models.Workflow;

namespace Zenlaria.Shared.Workflow.Models
{
    public interface IWorkflowActionItem
    {
        string DisplayToken { get; }

        WorkflowInstanceProperties WorkflowProperties { get; set; }

        IWorkflowCondition InclusionCondition { get; set; }

        string ComponentString { get; }
    }
}
