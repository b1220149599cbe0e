using System;
using System.Collections.Generic;

using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    /// <summary>
    /// Represents a workflow step that indicates whether an action is required and provides corresponding messages
    /// based on the step's completion status.
    /// </summary>
    [WorkflowConfiguration("workflow_definition_component_step_actionrequiredstepname",
        "workflow_definition_component_step_actionrequiredstepdescription")]
    [Serializable]
    public class ActionRequiredStep : WorkflowStep
    {
        /// <summary>
        /// Gets the current status of the workflow step.
        /// </summary>
        public override WorkflowStepStatus Status
        {
            get
            {
                // Completion follows IsWorkable alone: the step counts as complete as soon as it
                // can be worked, and the configured messages have no effect on status.
                return IsWorkable ? WorkflowStepStatus.Complete : WorkflowStepStatus.Incomplete;
            }
        }
        /// <summary>
        /// Gets or sets the notification text that will be emailed to prompt borrower to take action.
        /// </summary>
        [ConfigurableProperty(
            "workflow_definition_component_step_actionrequred_actionmessage",
             Enumeration.Workflow.ConfigurablePropertyDisplayType.TextArea)]
        public List<MultiLingualValue> ActionRequiredMessage { get; set; } = new List<MultiLingualValue>();

        /// <summary>
        /// Gets or sets the completed message value.
        /// </summary>
        [ConfigurableProperty(
            "workflow_definition_component_step_actionrequred_completedmessage",
             Enumeration.Workflow.ConfigurablePropertyDisplayType.TextArea)]
        public List<MultiLingualValue> CompletedMessage { get; set; } = new List<MultiLingualValue>();
    }
}
