/*
 * Declares storage of workflow definitions and their assignment slots. Add and Update take the
 * acting user id and return a WorkflowDefinition, while reads return repo models. Slots are saved
 * as a batch and removed by id within one definition.
 */
using Zenlaria.Database.Repository.Workflow.Models;

namespace Zenlaria.Database.Repository.Workflow.Interfaces
{
	public interface IWorkflowDefinitionRepository
	{
		WorkflowDefinitionRepoModel GetWorkflowDefinitionById(uint companyId, uint workflowDefinitionId);
		WorkflowDefinitionRepoModel[] GetWorkflowDefinitions(uint companyId, bool enabledOnly, string workflowTypeFilter);
		WorkflowDefinition AddWorkflowDefinition(uint userId, WorkflowDefinition model);
		WorkflowDefinition UpdateWorkflowDefinition(uint userId, WorkflowDefinition model);
		void SaveSlots(IEnumerable<WorkflowDefinitionAssignmentSlot> slots);
		/// <summary>
		/// Takes the slot ids to drop from the given definition and returns an int.
		/// </summary>
		int RemoveSlots(uint companyId, uint workflowDefinitionId, IEnumerable<uint> slotIds);
		WorkflowDefinitionAssignmentSlot[] GetAssignmentSlots(uint companyId, uint workflowDefinitionId);
	}
}
