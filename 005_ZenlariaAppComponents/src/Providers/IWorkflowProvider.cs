/*
 * Declares workflow queries and actions: listing types, statuses and queue items; reading one
 * workflow with its attachment points, activity and loan id; and adding workflows, finishing them
 * and assigning slots.
 */
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Providers
{
    public interface IWorkflowProvider
    {
        Task<List<string>> GetWorkflowTypes();
        Task<List<WorkflowStatus>> GetWorkflowStatuses();
        Task<List<WorkflowQueueItem>> GetWorkflowQueueItems(WorkflowQueueFilterOptions filter);
        /// <summary>
        /// Takes currentPage and recordsPerPage alongside the same filter that the unpaged
        /// GetWorkflowQueueItems uses.
        /// </summary>
        Task<PaginatedWorkflowQueueItems> GetPaginatedWorkflowQueueItems(WorkflowQueueFilterOptions filter, int currentPage, int recordsPerPage);
        Task<WorkflowResponseInfo> GetWorkflow(uint id, CancellationToken cancellation = default);
        Task<List<WorkflowAttachmentPoint>> GetWorkflowAttachmentPoints(uint workflowId, CancellationToken cancellation = default);
        /// <summary>
        /// The loan id is nullable, so a workflow can come back with none.
        /// </summary>
        Task<uint?> GetLoanId(uint workflowId, CancellationToken cancellation);
        /// <summary>
        /// The signature allows a null componentId.
        /// </summary>
        Task<WorkflowActivity[]> GetWorkflowActivity(uint workflowId, Guid? componentId, CancellationToken cancellation = default);
        Task<uint> AddWorkflow(CreateWorkflowRequest request, CancellationToken cancellation = default);
        Task<FinishWorkflowResult> FinishWorkflow(uint workflowId);
        Task AssignWorkflowSlot(uint workflowId, AssignWorkflowSlot assignment);
    }
}
