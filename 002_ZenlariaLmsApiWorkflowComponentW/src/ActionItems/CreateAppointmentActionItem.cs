/*
 * Describes an appointment-creation workflow action: a fixed component string and display token,
 * settable instance properties, and an inclusion condition that stays null unless passed to the
 * second constructor or set later.
 */
using Zenlaria.Shared.Workflow.Models;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.ActionItems;

[ExcludeFromCodeCoverage]
public class CreateAppointmentActionItem : IWorkflowActionItem
{
	public CreateAppointmentActionItem()
	{

	}

	public CreateAppointmentActionItem(IWorkflowCondition inclusionCondition)
	{
		InclusionCondition = inclusionCondition;
	}

	/// <summary>
	/// Newtonsoft.Json leaves this fixed string out of serialized output.
	/// </summary>
	[Newtonsoft.Json.JsonIgnore]
	public string ComponentString => "Zenlaria.App.Components.Workflow.Components.Actions.CreateAppointmentAction";

	public WorkflowInstanceProperties WorkflowProperties { get; set; }

	public string DisplayToken => "workflow_actions_create_appointment";

	public IWorkflowCondition InclusionCondition { get; set; }
}
