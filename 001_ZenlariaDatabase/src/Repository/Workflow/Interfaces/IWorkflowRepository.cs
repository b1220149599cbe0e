/*
 * Declares storage for workflow instances: their records, attachment points, key-value details,
 * activity log, event history and assignment slots. ClaimNextUnprocessedEvent takes a processId.
 * ReleaseProcessEvent and FinishProcessEvent take an event history id together with a processId.
 * Details can be set one key at a time or as a list. Activity and events carry a component Guid,
 * and events also carry a data version.
 */
using Zenlaria.Database.Model;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zenlaria.Database.Repository.Workflow.Interfaces
{
	// Inside the namespace, so the table models win over the API models of the same name.
	using Zenlaria.Database.Repository.Workflow.Models;
	public interface IWorkflowRepository
	{
		Zenlaria.Database.Repository.Workflow.Models.Workflow Get(uint companyId, uint workflowId);
		IEnumerable<Zenlaria.Database.Repository.Workflow.Models.Workflow> GetForCustomer(uint companyId, uint customerId);
		/// <summary>
		/// Create and Update take the acting UserId and a full Workflow model, and return a
		/// Workflow.
		/// </summary>
		Zenlaria.Database.Repository.Workflow.Models.Workflow Create(uint companyId, UserId userId, Zenlaria.Database.Repository.Workflow.Models.Workflow workflow);
		Zenlaria.Database.Repository.Workflow.Models.Workflow Update(uint companyId, UserId userId, Zenlaria.Database.Repository.Workflow.Models.Workflow workflow);
		WorkflowAttachment[] GetWorkflowAttachmentPoints(uint companyId, uint workflowId);
		WorkflowDetail GetDetail(uint workflowId, string name);
		WorkflowDetail AddDetail(uint companyId, UserId userId, WorkflowDetail detail);
		WorkflowDetail UpdateDetail(uint companyId, UserId userId, WorkflowDetail detail);
		/// <summary>
		/// Takes string, decimal and date values side by side under one key, with the decimal and
		/// date nullable.
		/// </summary>
		void SetDetail(uint workflowId, uint companyId, UserId userId, string key, string stringValue, decimal? decimalValue, DateTime? datetimeValue);
		void SetDetails(uint workflowId, uint companyId, UserId userId, List<WorkflowDetail> details);
		/// <summary>
		/// Records an activity with its category, description and optional IP address, and returns
		/// a uint.
		/// </summary>
		uint AddActivityLog(uint workflowId, uint companyId, DateTime eventDateUTC, UserId userId, Guid? componentGuid, string componentName, ActivityCategory activityCategory, string description, string? ipAddress);
		/// <summary>
		/// Stores an event as JSON with its type name and data version. The user id here is a
		/// nullable uint rather than a UserId.
		/// </summary>
		uint AddEventHistory(uint workflowId, uint companyId, DateTime eventDateUTC, uint? zenlariaLMSUserId, Guid? componentGuid, Guid? eventGuid, string? eventTypeName, string eventDetailsJSON, uint dataVersion);
		/// <summary>
		/// workflowId is nullable here, and the processId is passed along with the claim.
		/// </summary>
		WorkflowEventHistory ClaimNextUnprocessedEvent(uint companyId, uint? workflowId, string processId);
		WorkflowEventHistory? GetWorkflowEvent(uint companyId, uint workflowId, Guid eventGuid);
		Task<WorkflowActivity[]> GetWorkflowActivity(uint companyId, uint workflowId, Guid? componentId);
		void ReleaseProcessEvent(uint companyId, uint workflowEventHistoryId, string processId);
		/// <summary>
		/// Takes the event history id and a processId, like ReleaseProcessEvent, plus an optional
		/// IEventResponse.
		/// </summary>
		void FinishProcessEvent(uint companyId, uint workflowEventHistoryId, string processId, IEventResponse? response);
		/// <summary>
		/// Records an event with its Guid, timestamp, acting UserId and optional JSON data with
		/// type name and version.
		/// </summary>
		void SaveFinishedEvent(uint companyId, uint workflowId, Guid? componentGuid, Guid eventId, DateTimeOffset timestamp, UserId userId, string? dataJson, string? dataTypeName, uint dataVersion);
		void UpdateWorkflowAttachmentPoints(uint companyId, uint workflowId, IEnumerable<WorkflowAttachment> workflowAttachments);
		List<Zenlaria.Database.Repository.Workflow.Models.Workflow> GetAttachedWorkflows(uint companyId, WorkflowAttachmentType attachmentType, uint attachmentValue);
		void SaveFieldValue(uint companyId, uint? customerId, uint userId, uint customField, string customFieldText);
		/// <summary>
		/// Creates slots from NewWorkflowAssignmentSlot inputs and returns them as
		/// WorkflowAssignmentSlot.
		/// </summary>
		WorkflowAssignmentSlot[] CreateSlots(uint companyId, uint workflowId, IEnumerable<NewWorkflowAssignmentSlot> slots);
		WorkflowAssignmentSlot[] GetAssignmentSlots(uint companyId, uint workflowId);
		/// <summary>
		/// Slots are addressed by Guid here, and userId may be null.
		/// </summary>
		void AssignSlot(uint companyId, uint workflowId, Guid slotGuid, uint? userId);
	}
}
