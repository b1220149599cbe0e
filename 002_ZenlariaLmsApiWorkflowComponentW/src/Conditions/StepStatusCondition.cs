/*
 * Checks whether a chosen step in the current workflow instance has a given status.
 * EvaluateCondition finds the component by DefinitionComponentId and compares its status id with
 * ExpectedStepStatusId. GetValues lists every known step status for configuration.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Configuration;
    using Zenlaria.Lms.Api.Enumeration.Workflow;
    using Zenlaria.Shared.Workflow.Models;

    [Serializable]
    [WorkflowConfiguration("workflow_definition_condition_name_step_status", "Return true if the configured step is in a selected status.")]
    public class StepStatusCondition : WorkflowCondition, IWorkflowCondition
    {
        public StepStatusCondition()
        {
        }

        [ConfigurableProperty("workflow_step_status", ConfigurablePropertyDisplayType.DropDownList)]
        public uint ExpectedStepStatusId { get; set; }

        [OperatorFor(nameof(ExpectedStepStatusId), WorkflowConditionOperators.Equals | WorkflowConditionOperators.NotEquals)]
        public WorkflowConditionOperators StepStatusOperator { get; set; }

        [ConfigurableProperty("workflow_component", ConfigurablePropertyDisplayType.DropDownList, HasSubject = true)]
        public Guid? DefinitionComponentId { get; set; }

        public override bool EvaluateCondition()
        {
            try
            {
                var workflowComponent = this.InstanceProperties?.Workflow?.WorkflowComponents.Where(c => c.DefinitionComponentId == this.DefinitionComponentId).FirstOrDefault();
                var stepComponent = workflowComponent as IWorkflowStep;

                var isEqual = false;

                // A missing component, or one that is not a step, counts as not equal. So when no
                // component matches, NotEquals gives true and Equals gives false.
                if (stepComponent != null)
                {
                    isEqual = stepComponent.Status.StatusId == this.ExpectedStepStatusId;
                }

                return this.StepStatusOperator == WorkflowConditionOperators.Equals ? isEqual : !isEqual;
            }
            catch (Exception ex)
            {
                // The exception is written to the console and the condition fails, whatever the
                // operator.
                Console.Write(ex);
            }

            return false;
        }

        public override Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
        {
            // Keys are status ids as text, so ExpectedStepStatusId holds the number chosen from
            // this list.
            return Task.FromResult(WorkflowStepStatus.GetAll().ToDictionary(s => s.StatusId.ToString(), s => s.DisplayName));
        }
    }
}
