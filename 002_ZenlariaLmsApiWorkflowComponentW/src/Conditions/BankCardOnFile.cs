using System;
using System.Collections.Generic;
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
[WorkflowConfiguration("workflow_definition_condition_name_customer_bank_card_on_file_status", "Return true if the customer attached to the workflow has a bank card on file.")]
public class BankCardOnFile : WorkflowCondition, IRequestData
{

	/// <summary>
	/// The status of the condition.
	/// </summary>
	[ConfigurableProperty("Provided Bank Card on File", ConfigurablePropertyDisplayType.DropDownList)]
	public string ProvidedBankCardStatus { get; set; } = string.Empty;

	/// <summary>
	/// Default constructor
	/// </summary>
	public BankCardOnFile()
	{

	}

	/// <summary>
	/// Defaults to false, so with no provider response a "No" configuration passes.
	/// </summary>
	public bool CurrentBankCardOnFile { get; set; }

	/// <summary>
	/// Evaluates the condition to see if the configured value matches
	/// whether the customer has a bank card on file.
	/// </summary>
	public override bool EvaluateCondition()
	{
		// Only the exact strings "Yes" and "No" can pass; the default empty string or any other
		// value always yields false.
		if ((ProvidedBankCardStatus == "Yes" && CurrentBankCardOnFile) || (ProvidedBankCardStatus == "No" && !CurrentBankCardOnFile))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Gets the selectable values of the condition.
	/// </summary>
	public override Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
	{
		// Keys must match the literals compared in EvaluateCondition; values are resource keys for
		// display.
		return Task.FromResult(new Dictionary<string, string>
		{
			{ "Yes", "generic_yes_capitalized" },
			{ "No", "generic_no_capitalized" }
		});
	}

	public void Request(IRequestBuilder requestBuilder)
	{
		// A zero customer or company id skips the lookup and leaves CurrentBankCardOnFile false.
		if (InstanceProperties?.CustomerId == default || InstanceProperties?.CompanyId == default)
			return;

		requestBuilder.Request(new CustomerArgs
		{
			CompanyId = InstanceProperties.CompanyId,
			CustomerId = InstanceProperties.CustomerId
		}).Receive<CustomerCards>(OnCustomerCardsReceived);
	}

	#region  private methods
	private void OnCustomerCardsReceived(CustomerCards response)
	{
		// A null response counts as no card on file.
		CurrentBankCardOnFile = response != null && response.Cards.Length > 0;
	}
	#endregion
}
