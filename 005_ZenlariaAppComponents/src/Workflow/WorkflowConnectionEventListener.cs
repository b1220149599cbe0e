/*
 * Subscribes one callback to a SignalR hub method named after an event type. It forwards only
 * events for its workflow and, for component events, for its component. Start registers the
 * handler, and DisposeAsync removes it. Events arriving before Start or after disposal are not
 * delivered.
 */
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Microsoft.AspNetCore.SignalR.Client;
using System.Linq;

namespace Zenlaria.App.Components.Workflow;

public class WorkflowConnectionEventListener<TWorkflowEvent> : IAsyncDisposable
    where TWorkflowEvent : IWorkflowEvent
{
    public WorkflowConnectionEventListener(
        HubConnection hubConnection,
        uint workflowId,
        Guid? componentId,
        Func<TWorkflowEvent, Task> callback)
    {
        this.hubConnection = hubConnection ?? throw new ArgumentNullException(nameof(hubConnection));
        this.workflowId = workflowId;
        this.componentId = componentId;
        this.callback = callback ?? throw new ArgumentNullException(nameof(callback));
    }

    public void Start()
    {
        var name = GetHubMethodName();

        listener = hubConnection.On(name, (Func<TWorkflowEvent, Task>)Receive);
    }

    /// <summary>
    /// Drops the generic arity suffix and joins the type's generic argument names with underscores.
    /// For example, a type named "Changed`1" with argument "Note" gives "Changed_Note". Union
    /// removes duplicate names.
    /// </summary>
    private string GetHubMethodName()
    {
        var type = typeof(TWorkflowEvent);
        var name = type.Name;
        var tick = name.IndexOf('`');
        if (tick >= 0)
        {
            name = name.Substring(0, tick);
        }

        var genericTypeArguments = type
            .GetGenericArguments()
            .Select(arg => arg.Name);
        var es = new[] { name }
            .Union(genericTypeArguments);

        return es.Aggregate((a, b) => $"{a}_{b}");
    }

    private async Task Receive(TWorkflowEvent ev)
    {
        if (ev.WorkflowId != workflowId)
        {
            return;
        }
        // Component events are dropped when this listener has no component id. A null component id
        // therefore receives only events that are not component events.
        if (ev is IWorkflowComponentEvent componentEvent && (componentId is null || componentEvent.ComponentId != componentId))
        {
            return;
        }

        await callback(ev);
    }

    public async ValueTask DisposeAsync()
    {
        if (listener is not null)
        {
            listener.Dispose();
            listener = null;
        }

        GC.SuppressFinalize(this);
    }

    private readonly HubConnection hubConnection;
    private readonly uint workflowId;
    private readonly Guid? componentId;
    private readonly Func<TWorkflowEvent, Task> callback;

    private IDisposable? listener;
}
