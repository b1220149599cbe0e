using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;


namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions
{
    /// <summary>
    /// A sample worfklow condition that is hard-coded to skip 
    /// the consequents and is used to ease the development team.
    /// </summary>
    [WorkflowConfiguration("workflow_definition_condition_name_always_false", "Step Condition that always returns 'false'.")]
    [Serializable()]
    public class AlwaysFalse : WorkflowCondition, IWorkflowCondition
    {
        /// <inheritdoc />
        public override bool EvaluateCondition()
        {
            // Always false, so the consequents of this condition are always skipped.
            return false;
        }
    }
}
