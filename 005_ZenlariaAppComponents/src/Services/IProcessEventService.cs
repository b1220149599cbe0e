/*
 * Declares one synchronous call that registers a workflow id against an event Guid.
 */
using System;

namespace Zenlaria.App.Components.Services;

public interface IProcessEventService
{
    void RegisterWorkflowTask(uint workflowId, Guid eventGuid);
}
