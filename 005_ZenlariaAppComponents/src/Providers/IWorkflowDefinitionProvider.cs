/*
 * Declares reading, listing, adding and updating workflow definitions, plus fetching the values
 * that workflow conditions can take. Single definitions are keyed by an int id.
 */
using Zenlaria.App.Components.WorkflowDefinition.Models;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Providers
{
    public interface IWorkflowDefinitionProvider
    {
        Task<WorkflowDefinition.Models.WorkflowDefinition> GetDefinition(int id, CancellationToken cancellation);
        /// <summary>
        /// Both list calls take an enabled-only flag and a workflow type filter. This one returns
        /// full definitions, while GetDefinitionList returns list items and lets the filter default
        /// to null.
        /// </summary>
        Task<List<WorkflowDefinition.Models.WorkflowDefinition>> GetDefinitions(bool enabledOnly, string workflowTypeFilter, CancellationToken cancellationToken = default);
        Task<List<WorkflowDefinitionListItem>> GetDefinitionList(bool enabledOnly, string workflowTypeFilter = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update and add each return a definition, so callers can use the returned object rather
        /// than the one they passed in.
        /// </summary>
        Task<WorkflowDefinition.Models.WorkflowDefinition> UpdateDefinition(WorkflowDefinition.Models.WorkflowDefinition definition, CancellationToken cancellation);
        Task<WorkflowDefinition.Models.WorkflowDefinition> AddDefinition(WorkflowDefinition.Models.WorkflowDefinition definition, CancellationToken cancellation);
        Task<List<WorkflowConditionValues>> GetConditionValues(CancellationToken cancellation = default);
    }
}
