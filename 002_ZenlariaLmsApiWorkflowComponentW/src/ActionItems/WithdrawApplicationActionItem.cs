/*
 * Describes an application-withdrawal workflow action with a fixed component string and display
 * token; neither carries a serialization-ignore attribute, so serializers writing get-only
 * properties include both.
 */
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.ActionItems;

public class WithdrawApplicationActionItem : IWorkflowActionItem
{
	public WithdrawApplicationActionItem()
	{

	}

	public WithdrawApplicationActionItem(IWorkflowCondition inclusionCondition)
	{
		InclusionCondition = inclusionCondition;
	}

	public string ComponentString => "Zenlaria.App.Components.Workflow.Components.Actions.WithdrawApplicationAction";

	public WorkflowInstanceProperties WorkflowProperties { get; set; }
	public string DisplayToken => "workflow_actions_withdraw_application";
	public IWorkflowCondition InclusionCondition { get; set; }
}
