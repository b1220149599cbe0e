using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Microsoft.AspNetCore.SignalR.Client;

namespace Zenlaria.App.Components.Workflow;

/// <summary>
/// Owns one hub connection joined to a single workflow, and the listeners made on it.
/// </summary>
public class WorkflowConnection : IAsyncDisposable
{  
    public WorkflowConnection(HubConnection hubConnection)
    {
        if (hubConnection is null)
        {
            throw new ArgumentNullException(nameof(hubConnection));
        }

        this.hubConnection = hubConnection;
        this.listeners = new List<IAsyncDisposable>();
    }
    /// <summary>
    /// Start may be called only once; the id is recorded before connecting, so a failed connect
    /// still blocks a second call.
    /// </summary>
    public async Task Start(uint workflowId)
    {
        if (this.workflowId is not null)
        {
            throw new Exception("Already joined");
        }

        this.workflowId = workflowId;

        await hubConnection.StartAsync();
        await hubConnection.InvokeAsync("JoinWorkflow", workflowId);
    }
    /// <summary>
    /// Listen needs Start to have run first; every returned listener is also disposed with this
    /// connection.
    /// </summary>
    public async Task<IAsyncDisposable> Listen<TWorkflowEvent>(Guid componentId, Func<TWorkflowEvent, Task> callback)
        where TWorkflowEvent : IWorkflowEvent
    {
        if (workflowId is null)
        {
            throw new Exception("The connection must be started before listening.");
        }

        var listener = new WorkflowConnectionEventListener<TWorkflowEvent>(hubConnection, workflowId.Value, componentId, callback);
        listeners.Add(listener);
        listener.Start();

        return listener;
    }

    /// <summary>
    /// The workflow is left before the listeners and the hub connection are disposed, because the
    /// leave call needs the connection still open. A connection that never connected, or has
    /// dropped, is no longer in the workflow, so the leave call is skipped for it.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        if (workflowId is not null)
        {
            if (hubConnection.State == HubConnectionState.Connected)
            {
                await hubConnection.InvokeAsync("LeaveWorkflow", workflowId.Value);
            }
            workflowId = null;
        }

        foreach (var listener in listeners)
        {
            await listener.DisposeAsync();
        }

        await hubConnection.DisposeAsync();
    }

    private readonly HubConnection hubConnection;
    private readonly List<IAsyncDisposable> listeners;

    private uint? workflowId;
}
