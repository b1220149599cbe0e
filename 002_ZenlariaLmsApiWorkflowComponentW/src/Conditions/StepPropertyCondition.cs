/*
 * Checks a property that another workflow step publishes, or whether a generic input step has a
 * value entered. EvaluateCondition finds the step in the current workflow instance by
 * DefinitionComponentId and reads the published property named by ExpectedStepPropertyId. It
 * compares that property with ExpectedStepPropertyValue through CompareEquals, or sends
 * Entered/NotEntered checks on generic input steps to CompareEntered. A missing step, property or
 * value makes the condition fail, and any exception is written to the console and also yields
 * false.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Configuration;
    using Zenlaria.Lms.Api.Enumeration;
    using Zenlaria.Lms.Api.Enumeration.Workflow;
    using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
    using Zenlaria.Shared.Workflow.Models;

    [Serializable]
    [WorkflowConfiguration("workflow_definition_condition_step_property", "Step Condition that compares to property values.")]
    public class StepPropertyCondition : WorkflowCondition, IWorkflowCondition
    {
        public StepPropertyCondition()
        {
        }

        [ConfigurableProperty("workflow_step_property_configured_steps", ConfigurablePropertyDisplayType.DropDownList)]
        public string ExpectedStepPropertyId { get; set; } = string.Empty;

        [OperatorFor(nameof(ExpectedStepPropertyId), WorkflowConditionOperators.Equals | WorkflowConditionOperators.NotEquals | WorkflowConditionOperators.Entered | WorkflowConditionOperators.NotEntered)]
        public WorkflowConditionOperators? StepPropertyOperator { get; set; } = WorkflowConditionOperators.Equals;

        [ConfigurableProperty("workflow_step_property_configured_step_value", ConfigurablePropertyDisplayType.TextBox)]
        public string ExpectedStepPropertyValue { get; set; } = string.Empty;

        [ConfigurableProperty("workflow_component", ConfigurablePropertyDisplayType.DropDownList, HasSubject = true)]
        public Guid? DefinitionComponentId { get; set; }

        /// <summary>
        /// String form of DefinitionComponentId. Null maps to null in both directions, and setting
        /// text that is not a valid Guid throws from Guid.Parse.
        /// </summary>
        public string DefinitionComponentIdString
        {
            get => this.DefinitionComponentId == null ? null : this.DefinitionComponentId.Value.ToString();
            set => this.DefinitionComponentId = value != null ? Guid.Parse(value) : null;
        }

        public override bool EvaluateCondition()
        {
            var result = false;
            try
            {
                // Takes the first component whose DefinitionComponentId matches. If the instance
                // or its workflow is null, the lookup gives null and the result stays false.
                var workflowComponent = this.InstanceProperties?.Workflow?.WorkflowComponents.Where(x => x.DefinitionComponentId == this.DefinitionComponentId).FirstOrDefault();
                if (workflowComponent != null)
                {
                    // Components that do not publish properties fall through with a false result.
                    if (workflowComponent is IPublishProperties stepComponent)
                    {
                        if (this.ExpectedStepPropertyId == null)
                        {
                            return false;
                        }

                        // The IsEntered and IsMissing operators are honoured only on generic input
                        // steps, where a null value counts as missing; in every other case the
                        // result stays false.
                        if (workflowComponent is GenericDataInputStep genericStep && this.StepPropertyOperator != WorkflowConditionOperators.Equals && this.StepPropertyOperator != WorkflowConditionOperators.NotEquals)
                        {
                            if (this.StepPropertyOperator == WorkflowConditionOperators.Entered || this.StepPropertyOperator == WorkflowConditionOperators.NotEntered)
                            {
                                return this.CompareEntered(genericStep.GenericValue);
                            }
                        }
                        else
                        {
                            // A property absent from the published data leaves value empty, which
                            // the switch below treats as a failure.
                            var value = string.Empty;
                            var publishedProperties = stepComponent.GetPublishedPropertyData();
                            if (publishedProperties.ContainsKey(this.ExpectedStepPropertyId))
                            {
                                value = publishedProperties[this.ExpectedStepPropertyId];
                            }

                            if (value != null && this.ExpectedStepPropertyValue != null)
                            {
                                switch (value)
                                {
                                    // An empty value fails whatever the operator, NotEquals
                                    // included.
                                    case "":
                                        return false;
                                    // "N/A" is compared as "No". With an expected value of "No", a
                                    // published "N/A" passes under Equals and fails under
                                    // NotEquals.
                                    case "N/A":
                                        result = this.CompareEquals("No");
                                        break;
                                    default:
                                        result = this.CompareEquals(value);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("StepPropertyCondition Error: " + ex.Message);
                return false;
            }

            return result;
        }

        public override Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
        {
            // Offers the three answers Yes, No and N/A as keys, each with a text key as its value.
            // N/A is matched as No at evaluation time.
            return Task.FromResult(new Dictionary<string, string>()
            {
                { "Yes", "generic_yes_capitalized" },
                { "No", "generic_no_capitalized" },
                { "N/A", "generic_na_capitalized" },
            });
        }

        private bool CompareEquals(string value)
        {
            // Exact, case-sensitive string equality, inverted by any operator other than Equals:
            // expected "Yes", value "yes" and NotEquals give true.
            var isEqual = value.ToString() == this.ExpectedStepPropertyValue;
            return this.StepPropertyOperator == WorkflowConditionOperators.Equals ? isEqual : !isEqual;
        }

        private bool CompareEntered(string value)
        {
            // Entered passes only for a non-null, non-empty value, and NotEntered only for a null
            // or empty one. Any other case falls through to false.
            if (this.StepPropertyOperator == WorkflowConditionOperators.Entered && value != null && value != string.Empty)
            {
                return true;
            }

            if (this.StepPropertyOperator == WorkflowConditionOperators.Entered && (value == null || value == string.Empty))
            {
                return false;
            }

            if (this.StepPropertyOperator == WorkflowConditionOperators.NotEntered && (value == null || value == string.Empty))
            {
                return true;
            }

            return false;
        }
    }
}
