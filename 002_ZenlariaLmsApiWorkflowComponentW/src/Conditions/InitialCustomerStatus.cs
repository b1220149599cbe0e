/*
 * Workflow condition that compares the customer's status as first captured with a configured
 * status. Request looks up the customer by company and customer id. Its callback records the
 * status only while CustomerStatusAtCreation is still null, so later lookups do not overwrite it.
 * EvaluateCondition compares that stored value using the Equals or NotEquals operator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Enumeration.Extensions;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;

/// <summary>
/// A definition of a workflow component.
/// </summary>
[Serializable]
[WorkflowConfiguration("workflow_definition_condition_name_initial_customer_status", "Return true if the customer attached to the workflow is of the provided status at workflow creation.")]
public class InitialCustomerStatus : WorkflowCondition, IRequestData
{
	/// <summary>
	/// Default constructor
	/// </summary>
	public InitialCustomerStatus()
	{

	}

	public InitialCustomerStatus(Enumeration.Customer.CustomerStatus? expectedStatus)
	{
		ProvidedCustomerStatus = expectedStatus;
	}

	/// <summary>
	/// The status of the condition.
	/// </summary>
	[ConfigurableProperty("Customer Status", ConfigurablePropertyDisplayType.DropDownList)]
	public Enumeration.Customer.CustomerStatus? ProvidedCustomerStatus { get; set; }

	[OperatorFor(nameof(ProvidedCustomerStatus), WorkflowConditionOperators.Equals | WorkflowConditionOperators.NotEquals)]
	public WorkflowConditionOperators CustomerStatusOperator { get; set; }

	/// <summary>
	/// Once this is non-null, Request callbacks leave it unchanged, so a status captured at the
	/// first lookup stays even if the customer's status later differs.
	/// </summary>
	public Enumeration.Customer.CustomerStatus? CustomerStatusAtCreation { get; set; }

	/// <summary>
	/// Evaluates the condition to see if the configured status equals or
	/// does not equal the status of the customer at workflow creation.
	/// </summary>
	public override bool EvaluateCondition()
	{
		// Unlike the current-status condition, a missing value fails the condition rather than
		// passing it.
		if (CustomerStatusAtCreation == null)
			return false;

		var result = CustomerStatusAtCreation == ProvidedCustomerStatus;
		// Only Equals keeps the match; any other operator inverts it.
		return CustomerStatusOperator == WorkflowConditionOperators.Equals ? result : !result;
	}

	/// <summary>
	/// Gets the selectable values of the condition.
	/// </summary>
	public override Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
		=> Task.FromResult(Enum.GetValues(typeof(Enumeration.Customer.CustomerStatus)).Cast<Enumeration.Customer.CustomerStatus>().ToDictionary(t => t.ToString(), t => t.GetDescription()));

	public void Request(IRequestBuilder requestBuilder)
	{
		// When this check holds, nothing is requested and any captured status stays as it is.
		if (InstanceProperties?.CustomerId == default)
			return;

		requestBuilder.Request(new CustomerArgs
		{
			CompanyId = InstanceProperties.CompanyId,
			CustomerId = InstanceProperties.CustomerId
		}).Receive<Customer>(response =>
		{
			// A null response leaves the value null, so the next Request callback can still
			// capture it.
			if (CustomerStatusAtCreation == null)
				CustomerStatusAtCreation = response?.CustomerStatus;
		});
	}

	#region private methods
	private void OnInitialCustomerReceived(Customer response)
	{
		if (!CustomerStatusAtCreation.HasValue) 
			CustomerStatusAtCreation = response?.CustomerStatus;
	}
	#endregion
}
