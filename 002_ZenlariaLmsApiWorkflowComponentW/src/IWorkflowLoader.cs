/*
 * Loads a workflow by company and workflow id for a given user.
 */
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow;

public interface IWorkflowLoader
{
    Task<Workflow> Load(uint companyId, uint workflowId, UserId userId);
}
