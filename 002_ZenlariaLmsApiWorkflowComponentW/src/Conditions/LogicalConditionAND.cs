/*
 * Combines two optional child conditions with a logical AND inside a workflow condition tree.
 * Evaluation, flattening of descendants and configuration each recurse into the children, so a
 * nested tree behaves like one condition. ConfigureComponent must run before evaluation so that
 * the children receive the parent's InstanceProperties.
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
    [WorkflowConfiguration("workflow_definition_condition_name_and", "Return true if both children conditions also return true.")]
    public class LogicalConditionAND : WorkflowCondition, IWorkflowCondition
    {
        public LogicalConditionAND()
        {
        }

        [ConfigurableProperty("Condition 1", ConfigurablePropertyDisplayType.Condition)]
        public IWorkflowCondition? Condition1 { get; set; }

        [ConfigurableProperty("Condition 2", ConfigurablePropertyDisplayType.Condition)]
        public IWorkflowCondition? Condition2 { get; set; }

        /// <summary>
        /// Short-circuit &amp;&amp; means Condition2 is not evaluated when Condition1 returns
        /// false, and when both children are null the result is true.
        /// </summary>
        public override bool EvaluateCondition()
        {
            // If condition is null then treat it as an empty condition that is always true
            return (Condition1 == null || Condition1.EvaluateCondition()) && (Condition2 == null || Condition2.EvaluateCondition());
        }

        public override List<IWorkflowCondition> GetChildConditions()
        {
            // Flattens the subtree in pre-order, with each child followed by all of its own
            // descendants: AND(A, OR(B, C)) yields A, OR, B, C.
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
            // Base configuration runs first, then each child gets this node's InstanceProperties
            // before its own ConfigureComponent, so nested conditions see the root's instance
            // context.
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
