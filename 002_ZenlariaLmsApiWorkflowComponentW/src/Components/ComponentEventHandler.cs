/*
 * Base class for component events that serialize themselves into a WorkflowEvent. On the sending
 * side, SendEvent builds the event and posts it as JSON to the API's processEvent endpoint with
 * API-key and bearer headers. On the receiving side, ProcessEvent finds the target component by id
 * and hands everything to the subclass's ProcessComponentEvent.
 */
using System;
using Autofac;
using Flurl.Http;
using Newtonsoft.Json;
using Serilog;
using Zenlaria.Shared.Api.Models.Application;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

public abstract class ComponentEventHandler : IComponentEventHandler
{
    protected abstract Task<IEventResponse> ProcessComponentEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId, 
        IWorkflow workflow, Guid? componentGuid, IWorkflowComponent component, string ipAddress);
  
    public async Task SendEvent(uint workflowId, string apiUrl,
        string apiKey, string authToken, Guid eventGuid, Guid? componentGuid = null)
    {
        // Only null is rejected; an empty URL passes this check.
        if (apiUrl is null)
        {
            throw new InvalidOperationException(
                "No zenlaria api url could be found.");
        }

        var payLoad = BuildEvent(workflowId, eventGuid, componentGuid);
        await apiUrl.WithHeader("x-api-key", apiKey)
            .WithHeader("Authorization", $"Bearer {authToken}")
            .AppendPathSegment("/api/workflow/processEvent", false)
            .PostJsonAsync(payLoad);
    }

    /// <summary>
    /// EventDetailsJSON holds the serialized public state of the concrete subclass, and
    /// EventTypeName holds its simple class name, which together describe the event.
    /// </summary>
    public WorkflowEvent BuildEvent(uint workflowId, Guid eventGuid, Guid? componentGuid = null)
    {
        return new WorkflowEvent
        {
            ComponentGuid = componentGuid, 
            EventGuid = eventGuid, 
            DataVersion = 1, 
            EventDateUTC = DateTime.UtcNow,
            EventDetailsJSON = JsonConvert.SerializeObject(this), 
            EventTypeName = GetType().Name, 
            WorkflowId = workflowId
         };
    }

    public async Task<IEventResponse> ProcessEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId, IWorkflow workflow, Guid? componentGuid,
        string ipAddress)
    {
        // A component matches only when it has an id equal to componentGuid; a null componentGuid
        // or an unknown id passes null to the subclass.
        IWorkflowComponent? component = workflow.WorkflowComponents.FirstOrDefault(x=> x.WorkflowComponentId.HasValue && x.WorkflowComponentId == componentGuid);

        return await ProcessComponentEvent(scope, logger, companyId, userId, workflow, componentGuid, component, ipAddress);
    }
}
