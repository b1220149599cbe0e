/*
 * Workflow condition that compares a loan application's current intent with a configured intent.
 * Request registers a lookup by company, customer and application, and its callback fills
 * CurrentApplicationIntent. EvaluateCondition then compares the two using the configured operator,
 * while GetValues supplies the dropdown choices from the intent enum. The response must arrive
 * before EvaluateCondition can give a real comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Enumeration.Extensions;
using Zenlaria.Lms.Api.Enumeration.LoanApplication;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
/// <summary>
/// A definition of a workflow component.
/// </summary>
[Serializable]
[WorkflowConfiguration("workflow_definition_condition_application_intent", "Return true if the application intent is the same as configurent value.")]
public class ApplicationIntent : WorkflowCondition, IRequestData
{
	/// <summary>
	/// The application intent to test. 
	/// </summary>
	[ConfigurableProperty("Application Intent", ConfigurablePropertyDisplayType.DropDownList)]
	public Enumeration.LoanApplication.ApplicationIntent? ProvidedApplicationIntent { get; set; }
	
	/// <summary>
	/// The operator used to compare the application intent. 
	/// </summary>
	[OperatorFor(nameof(ProvidedApplicationIntent), WorkflowConditionOperators.Equals | WorkflowConditionOperators.NotEquals)]
	public WorkflowConditionOperators ApplicationIntentOperator { get; set; }

	/// <summary>
	/// Filled by the Request callback; it stays null when no lookup was made or the response was
	/// null, and that makes EvaluateCondition pass.
	/// </summary>
	public Enumeration.LoanApplication.ApplicationIntent? CurrentApplicationIntent { get; set; }

	/// <summary>
	/// Default constructor
	/// </summary>
	public ApplicationIntent()
	{

	}

	public ApplicationIntent(Enumeration.LoanApplication.ApplicationIntent? expectedStatus)
	{
		ProvidedApplicationIntent = expectedStatus;
	}

	public override bool EvaluateCondition()
	{
		// The condition passes whatever the operator when the current intent is missing or either
		// side is Unknown, so an unresolved intent does not make it fail.
		if (CurrentApplicationIntent == null || CurrentApplicationIntent == Enumeration.LoanApplication.ApplicationIntent.Unknown || ProvidedApplicationIntent == Enumeration.LoanApplication.ApplicationIntent.Unknown)
			return true;

		var result = CurrentApplicationIntent == ProvidedApplicationIntent;
		// Only Equals keeps the match and any other operator inverts it: matching intents give
		// true under Equals and false under NotEquals.
		return ApplicationIntentOperator == WorkflowConditionOperators.Equals ? result : !result;
	}

	public override Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
	{
		// Keys are enum member names and values are their descriptions; the Unknown entry is then
		// removed so it can't be chosen as the configured intent.
		var values = Enum.GetValues(typeof(Enumeration.LoanApplication.ApplicationIntent)).Cast<Enumeration.LoanApplication.ApplicationIntent>().ToDictionary(t => t.ToString(), t => t.GetDescription());
		
		if (values != null && values.Count > 0)
			values.Remove("Unknown");
		
		return Task.FromResult(values);
	}

	public void Request(IRequestBuilder requestBuilder)
	{
		// When this check holds, nothing is requested and CurrentApplicationIntent keeps its
		// value.
		if (InstanceProperties?.CustomerId == default || InstanceProperties.ApplicationId == null)
			return;

		requestBuilder.Request(new ApplicationCustomerArgs
		{
			CompanyId = InstanceProperties.CompanyId,
			CustomerId = InstanceProperties.CustomerId,
			ApplicationId = InstanceProperties.ApplicationId
		}).Receive<ApplicationIntentResponse>(response =>
		{
			CurrentApplicationIntent = response?.ApplicationIntent;
		});
	}

	#region  private methods
	private void OnApplicationIntentReceived(ApplicationIntentResponse response)
	{
		CurrentApplicationIntent = response?.ApplicationIntent;
	}
	#endregion
}
