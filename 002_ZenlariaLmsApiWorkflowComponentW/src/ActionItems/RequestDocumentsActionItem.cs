/*
 * Describes a document-request workflow action; its single constructor takes an optional
 * condition, so calling it with no argument leaves the nullable InclusionCondition null.
 */
using Zenlaria.Shared.Workflow.Models;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.ActionItems;

[ExcludeFromCodeCoverage]
public class RequestDocumentsActionItem : IWorkflowActionItem
{
	public RequestDocumentsActionItem(IWorkflowCondition? inclusionCondition = null)
	{
		InclusionCondition = inclusionCondition;
	}

	/// <summary>
	/// System.Text.Json omits this and DisplayToken; both are fixed values without setters.
	/// </summary>
	[JsonIgnore]
	public string ComponentString => "Zenlaria.App.Components.Workflow.Components.Actions.RequestDocumentsAction";

	public WorkflowInstanceProperties WorkflowProperties { get; set; }

	[JsonIgnore]
	public string DisplayToken => "workflow_actions_request_documents";

	public IWorkflowCondition? InclusionCondition { get; set; }
}
