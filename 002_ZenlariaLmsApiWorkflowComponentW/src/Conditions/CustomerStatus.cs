/*
 * Workflow condition that compares the status of the workflow's customer with a configured status.
 * Request asks for the customer by company and customer id, and its callback stores the returned
 * status. EvaluateCondition then applies the Equals or NotEquals operator to that status. The
 * dropdown choices come from every member of the customer status enum, keyed by name with
 * descriptions as values.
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
[WorkflowConfiguration("workflow_definition_condition_name_customer_status", "Return true if the customer attached to the workflow is of the provided status.")]
public class CustomerStatus : WorkflowCondition, IRequestData
{
	/// <summary>
	/// Default constructor
	/// </summary>
	public CustomerStatus()
	{

	}

	public CustomerStatus(Enumeration.Customer.CustomerStatus? expectedStatus)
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
	/// Set by the Request callback; a null response stores null.
	/// </summary>
	public Enumeration.Customer.CustomerStatus? CurrentCustomerStatus { get; set; }

	/// <summary>
	/// Evaluates the condition to see if the configured status
	/// equals or does not equal the status of the customer.
	/// </summary>
	public override bool EvaluateCondition()
	{
		// A missing status passes the condition regardless of the operator. This covers no request
		// having run, a null response, or a null status on the customer.
		if (CurrentCustomerStatus == null)
			return true;

		var result = CurrentCustomerStatus == ProvidedCustomerStatus;
		// Any operator other than Equals inverts the match: equal statuses give true under Equals
		// and false under NotEquals.
		return CustomerStatusOperator == WorkflowConditionOperators.Equals ? result : !result;
	}

	/// <summary>
	/// Gets the selectable values of the condition.
	/// </summary>
	public override Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
		=> Task.FromResult(Enum.GetValues(typeof(Enumeration.Customer.CustomerStatus)).Cast<Enumeration.Customer.CustomerStatus>().ToDictionary(t => t.ToString(), t => t.GetDescription()));

	public void Request(IRequestBuilder requestBuilder)
	{
		// When this check holds, the method returns before requesting, so CurrentCustomerStatus
		// stays null and evaluation passes.
		if (InstanceProperties?.CustomerId == default)
			return;

		requestBuilder.Request(new CustomerArgs
		{
			CompanyId = InstanceProperties.CompanyId,
			CustomerId = InstanceProperties.CustomerId
		}).Receive<Customer>(response =>
		{
			CurrentCustomerStatus = response?.CustomerStatus;
		});
	}

	#region  private methods
	private void OnCustomerReceived(Customer response) 
	{ 
		CurrentCustomerStatus = response?.CustomerStatus; 
	}
	#endregion
}
