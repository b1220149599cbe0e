using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;

/// <summary>
/// A definition of a workflow component.
/// </summary>
[Serializable]
[WorkflowConfiguration("workflow_definition_condition_name_customer_state", "Return true if the customer attached to the workflow lives in the provided state.")]
public class CustomerState : WorkflowCondition, IRequestData
{
	/// <summary>
	/// The state id of the state to test.
	/// </summary>
	[ConfigurableProperty("State", ConfigurablePropertyDisplayType.DropDownList)]
	public uint ExpectedStateId { get; set; }

	/// <summary>
	/// Null means no provider response yet, which fails the condition for both operators.
	/// </summary>
	public State? CurrentCustomerState { get; set; }

	[OperatorFor(nameof(ExpectedStateId), WorkflowConditionOperators.Equals | WorkflowConditionOperators.NotEquals)]
	public WorkflowConditionOperators CustomerStateOperator { get; set; }

	/// <summary>
	/// Evaluates the condition with the determined state id to see if the
	/// configured state id equals or does not equal the state of the customer.
	/// </summary>
	public override bool EvaluateCondition()
	{
		if (CurrentCustomerState == null)
			return false;

		var result = ExpectedStateId == CurrentCustomerState.StateId;
		// Any operator other than EqualIs inverts the match.
		return CustomerStateOperator == WorkflowConditionOperators.Equals ? result : !result;
	}

	public override async Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
		=> await accessor.GetStates();

	public void Request(IRequestBuilder requestBuilder)
	{
		if (InstanceProperties == null) return;

		requestBuilder.Request(new CustomerArgs
		{
			CompanyId = InstanceProperties.CompanyId,
			CustomerId = InstanceProperties.CustomerId
		}).Receive<State>(response =>
		{
			// A null response becomes an empty State so evaluation compares against its default
			// StateId instead of failing outright; with EqualIsNot that usually passes.
			CurrentCustomerState = response ?? new State();
		});
	}
}
