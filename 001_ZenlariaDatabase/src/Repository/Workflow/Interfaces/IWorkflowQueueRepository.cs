/*
 * Declares the combined workflow queue read, with optional acting user and paging, plus a count
 * that takes the same company and filter options.
 */
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Database.Repository.Workflow.Interfaces
{
	public interface IWorkflowQueueRepository
	{
		/// <summary>
		/// currentPage, pageSize and actingUserId are optional, and the two bool flags pass the
		/// caller's slot-assignment rights.
		/// </summary>
		WorkflowQueueItem[] GetWorkflowQueueCombined(uint companyId, WorkflowQueueFilterOptions filterOptions, bool canAssignAnySlot, bool canAssignTeamSlot, uint? actingUserId = null, int? currentPage = null, int? pageSize = null);
		int GetworkflowQueueCount(uint companyId, WorkflowQueueFilterOptions filterOptions);
	}
}
