/*
 * Workflow condition that tests whether a configured document type is among the documents
 * requested from the workflow's customer. Request clears RequestedDocumentTypes and registers a
 * lookup whose callback adds each distinct document type from the response. EvaluateCondition then
 * checks membership with the Contains or DoesNotContain operator. The dropdown choices come from
 * the accessor's external document types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;

/// <summary>
/// A definition of a workflow component.
/// </summary>
[Serializable]
[WorkflowConfiguration("workflow_definition_condition_name_document_request", "Return true if the customer has a requested document of the configured document request type.")]
public class DocumentRequestCondition : WorkflowCondition, IRequestData
{

	/// <summary>
	/// Empty until a response arrives, so Contains evaluates false and any other operator evaluates
	/// true.
	/// </summary>
	public List<ExternalDocumentType> RequestedDocumentTypes { get; set; } = [];

	public DocumentRequestCondition()
	{
	}

	/// <summary>
	/// The document type to test.
	/// </summary>
	[ConfigurableProperty("Document Type", ConfigurablePropertyDisplayType.DropDownList)]
	public uint DocumentType { get; set; }

	[OperatorFor(nameof(DocumentType), WorkflowConditionOperators.Contains | WorkflowConditionOperators.DoesNotContain)]
	public WorkflowConditionOperators Operator { get; set; }

	/// <summary>
	/// Gets the selectable values of the condition.
	/// </summary>
	public override async Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
		=> await accessor.GetExtDocumentTypes();

	/// <summary>
	/// Evaluates the condition to see if the configured document type
	/// is or is not among the documents requested from the customer.
	/// </summary>
	public override bool EvaluateCondition()
	{
		// The configured uint id is cast through int to the enum, so DocumentType 3 is compared as
		// (ExternalDocumentType)3.
		var result = RequestedDocumentTypes.Contains((ExternalDocumentType)(int)DocumentType);
		// Only Contains keeps the membership result; any other operator inverts it.
		return Operator == WorkflowConditionOperators.Contains ? result : !result;
	}

	public void Request(IRequestBuilder requestBuilder)
	{
		if (InstanceProperties?.CustomerId == default) return;

		// Clearing first stops types from an earlier Request from carrying over into this one's
		// result.
		RequestedDocumentTypes.Clear();
		requestBuilder.Request(new CustomerArgs
		{
			CompanyId = InstanceProperties.CompanyId,
			CustomerId = InstanceProperties.CustomerId
		}).Receive<IEnumerable<CustomerRequestedDocument>?>(response =>
		{
			if(response != null)
			{
				// Duplicate types within this response are dropped before adding; a null response
				// leaves the list empty.
				response.DistinctBy(item => (ExternalDocumentType)(int)item.DocumentTypeId).ToList().ForEach((item) => RequestedDocumentTypes.Add((ExternalDocumentType)(int)item.DocumentTypeId));
			}
		});
	}

	#region private methods
	private void OnRequestedDocumentsReceived(IEnumerable<Shared.Api.Models.CustomerPortal.Customer.CustomerRequestedDocument>? response)
	{
		if (response != null) 
			response.DistinctBy(item => (ExternalDocumentType)(int)item.DocumentTypeId).ToList().ForEach((item) => RequestedDocumentTypes.Add((ExternalDocumentType)(int)item.DocumentTypeId));
	}
	#endregion
}
