using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;


namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions
{
    /// <summary>
    /// A sample worfklow condition that is hard-coded to run 
    /// the consequents and is used to ease the development team.
    /// </summary>
    [WorkflowConfiguration("workflow_definition_condition_name_always_true", "Step Condition that always returns 'true'.")]
    [Serializable()]
    public class AlwaysTrue : WorkflowCondition, IWorkflowCondition
    {
        /// <inheritdoc />
        public override bool EvaluateCondition()
        {
            // Always true, so the consequents of this condition always run.
            return true;
        }
    }
}
