/*
 * Contract for awaiting a typed event response: a single check, or a wait bounded by maxRetries
 * (five by default); both may return null.
 */
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

public interface IExpectsResponse<T> where T : IEventResponse
{
    Task<T?> CheckForResponse(uint workflowId, string apiUrl, string apiKey, string authToken, Guid eventGuid);

    Task<T?> WaitForResponse(uint workflowId, string apiUrl, string apiKey, string authToken, Guid eventGuid,
        uint maxRetries = 5);
}
