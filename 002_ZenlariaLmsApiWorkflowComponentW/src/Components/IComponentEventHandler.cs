/*
 * Contract for component events: BuildEvent creates a WorkflowEvent, SendEvent sends one using an
 * API URL, key and token, and ProcessEvent handles it within a lifetime scope and may return null.
 */
using Autofac;
using Serilog;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

public interface IComponentEventHandler
{
    Task SendEvent(uint workflowId, string apiUrl, string apiKey, string authToken, Guid eventGuid,
        Guid? componentGuid);

    WorkflowEvent BuildEvent(uint workflowId, Guid eventGuid, Guid? componentGuid = null);

    Task<IEventResponse?> ProcessEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId,
        IWorkflow workflow, Guid? componentGuid, string ipAddress);
}
