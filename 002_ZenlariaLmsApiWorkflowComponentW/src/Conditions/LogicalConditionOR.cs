/*
 * Combines two optional child conditions with a logical OR and recurses into them for flattening
 * and configuration, as the AND condition does. A missing child counts as false here, so an OR
 * with no children never passes.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions
{
    using System;
    using System.Collections.Generic;
    using Configuration;
    using Zenlaria.Lms.Api.Enumeration;
    using Zenlaria.Lms.Api.Enumeration.Workflow;
    using Zenlaria.Shared.Workflow.Models;

    [Serializable]
    [WorkflowConfiguration("workflow_definition_condition_name_or", "Return true if either of the children conditions also return true.")]
    public class LogicalConditionOR : WorkflowCondition, IWorkflowCondition
    {
        public LogicalConditionOR()
        {
        }

        [ConfigurableProperty("Condition 1", ConfigurablePropertyDisplayType.Condition)]
        public IWorkflowCondition? Condition1 { get; set; }

        [ConfigurableProperty("Condition 2", ConfigurablePropertyDisplayType.Condition)]
        public IWorkflowCondition? Condition2 { get; set; }

        public override bool EvaluateCondition()
        {
            // Short-circuits, so Condition2 is evaluated only when Condition1 is null or false. If
            // Condition1 is null and Condition2 is true, the result is true; if both are null, the
            // result is false.
            return (Condition1 != null && Condition1.EvaluateCondition()) || (Condition2 != null && Condition2.EvaluateCondition());
        }

        public override List<IWorkflowCondition> GetChildConditions()
        {
            // Same pre-order flattening as the AND condition: each child, then its descendants.
            List<IWorkflowCondition> conditions = new List<IWorkflowCondition>();

            if (Condition1 != null)
            {
                conditions.Add(Condition1);
                conditions.AddRange(Condition1.GetChildConditions());
            }

            if (Condition2 != null)
            {
                conditions.Add(Condition2);
                conditions.AddRange(Condition2.GetChildConditions());
            }

            return conditions;
        }

        public override void ConfigureComponent()
        {
            // Passes InstanceProperties down before configuring each child, so children evaluated
            // later work against the same workflow instance as this node.
            base.ConfigureComponent();

            if (Condition1 != null)
            {
                Condition1.InstanceProperties = InstanceProperties;
                Condition1.ConfigureComponent();
            }

            if (Condition2 != null)
            {
                Condition2.InstanceProperties = InstanceProperties;
                Condition2.ConfigureComponent();
            }
        }
    }
}
