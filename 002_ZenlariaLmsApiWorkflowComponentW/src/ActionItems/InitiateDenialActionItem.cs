/*
 * Describes a denial-initiation workflow action with a fixed component string and display token;
 * the parameterless constructor leaves InclusionCondition null until it is assigned.
 */
using Zenlaria.Shared.Workflow.Models;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.ActionItems;

[ExcludeFromCodeCoverage]
public class InitiateDenialActionItem : IWorkflowActionItem
{
	public InitiateDenialActionItem()
	{

	}

	public InitiateDenialActionItem(IWorkflowCondition inclusionCondition)
	{
		InclusionCondition = inclusionCondition;
	}

	/// <summary>
	/// Newtonsoft.Json omits this fixed string when serializing.
	/// </summary>
	[Newtonsoft.Json.JsonIgnore]
	public string ComponentString => "Zenlaria.App.Components.Workflow.Components.Actions.InitiateDenialAction";

	public WorkflowInstanceProperties WorkflowProperties { get; set; }
	public string DisplayToken => "workflow_actions_initiate_denial";
	public IWorkflowCondition InclusionCondition { get; set; }
}
