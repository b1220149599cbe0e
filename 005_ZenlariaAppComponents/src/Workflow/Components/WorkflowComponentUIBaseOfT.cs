/*
 * Connects a Blazor component for one workflow item to its shared WorkflowContext and the
 * context's event connection. Initialization loads the user, subscribes to the context's refresh
 * event and calls RegisterAction once. Event listeners requested before the context or component
 * ID exists are queued, then replayed on a later OnParametersSetAsync once both are present. Every
 * listener handle is kept by event type so DisposeAsync can release it together with the refresh
 * subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;
using System.Text.Json.Serialization;

namespace Zenlaria.App.Components.Workflow.Components;


public abstract class WorkflowComponentUIBase<T> : WorkflowComponentUIBase, IAsyncDisposable where T : IWorkflowComponent
{
    [Parameter]
    public T Component { get; set; }
    
    [Parameter]
    public Action<WorkflowComponentUIBase> RegisterAction { get; set; }
    
    [Parameter]
    public WorkflowContext WorkflowContext { get; set; }
    
    /// <summary>
    /// Set by whichever of OnInitializedAsync or OnParametersSet gets there first, so
    /// RegisterAction runs only once per instance.
    /// </summary>
    private bool registered = false;

    /// <summary>
    /// True only when the parent allows workflow interaction and the component itself reports that
    /// it is workable.
    /// </summary>
    public bool Enabled => WorkflowEnabled && Component.IsWorkable;

    protected User User { get; set; }

    [Inject]
    private IUserService UserService { get; set; }

    [Parameter] public bool WorkflowEnabled { get; set; } = true;


    /// <summary>
    /// Returns an empty array, or an array holding the single default item.
    /// </summary>
    public override IWorkflowIndexItem[] ProvideIndexItems()
    {
        var item = BuildDefaultWorkflowIndexItem();
        
        if (item != null)
        {
            return [item];
        }

        return [];
    }

    /// <summary>
    /// Starts all listener disposals before awaiting them, so they run concurrently rather than one
    /// after another.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        if (WorkflowContext != null)
        {
            WorkflowContext.OnRefreshWorkflow -= OnRefreshWorkflow;
        }
        
        List<Task> tasks = [];
        
        foreach(var (key, value) in eventListeners)
        {
            var diposableTask = value.DisposeAsync();
            tasks.Add(diposableTask.AsTask());
        }
        
        await Task.WhenAll(tasks);
        
        GC.SuppressFinalize(this);
    }

    protected override async Task OnInitializedAsync()
    {
        User = await UserService.GetUser();
        
        if (WorkflowContext != null)
        {
            WorkflowContext.OnRefreshWorkflow += OnRefreshWorkflow;
        }

        // OnInitializedAsync yields at the user lookup, so OnParametersSet can run first and
        // register; the flag stops a second call here.
        if (!registered && RegisterAction != null)
        {
            registered = true;
            RegisterAction(this);
        }

        await base.OnInitializedAsync();
    }

    protected override void OnParametersSet()
    {

        if (!registered && RegisterAction != null)
        {
            registered = true;
            RegisterAction(this);
        }

        
        base.OnParametersSet();
    }

    protected IWorkflowIndexItem BuildDefaultWorkflowIndexItem()
    {
        Console.WriteLine("BuildDefaultWorkflowIndexItem: " + Component?.HeaderText.FirstOrDefault()?.Value);
        
        // An index item is built only for components that are workflow steps and have an ID; any
        // other case gives null.
        if (Component?.WorkflowComponentId != null && Component is IWorkflowStep)
        {
            Console.WriteLine("BuildDefaultWorkflowIndexItem: " + Component?.HeaderText.FirstOrDefault()?.Value + " Yes Component Id");
            return new WorkflowIndexItem(Component);
        }
        
        Console.WriteLine("BuildDefaultWorkflowIndexItem: " + Component?.HeaderText.FirstOrDefault()?.Value + " No Component Id");

        return null;
    }
    
    protected async Task ListenForWorkflowEvent<TWorkflowEvent>(Func<TWorkflowEvent, Task> handler) where TWorkflowEvent : class, IWorkflowComponentEvent
    {
        // Without a context or an ID there is nothing to listen on yet, so the registration is
        // deferred and replayed by DrainListenQueue.
        if (WorkflowContext == null || Component?.WorkflowComponentId == null)
        {
            listenQueue.Enqueue((context, eventListeners, componentId) =>
                HandleListen<TWorkflowEvent>(context, eventListeners, componentId, handler));
        }
        else
        {
            await HandleListen<TWorkflowEvent>(WorkflowContext, eventListeners, Component.WorkflowComponentId.Value, handler);
        }
    }
    
    protected async Task ListenForWorkflowEvent<TWorkflowEvent>(Action<TWorkflowEvent> action) where TWorkflowEvent : class, IWorkflowComponentEvent
    {
        // Wraps the synchronous action as an already-completed task, so both overloads share one
        // registration path.
        var handler = (TWorkflowEvent ev) =>
        {
            action(ev);
            return Task.CompletedTask;
        };

        if (WorkflowContext == null || Component?.WorkflowComponentId == null)
        {
            listenQueue.Enqueue((context, eventListeners, componentId) =>
                HandleListen<TWorkflowEvent>(context, eventListeners, componentId, handler));
        }
        else
        {
            await HandleListen<TWorkflowEvent>(WorkflowContext, eventListeners, Component.WorkflowComponentId.Value, handler);
        }
    }
    
    /// <summary>
    /// The base call runs first; the queue is then drained once the new parameters may have
    /// supplied the context and ID.
    /// </summary>
    protected override async Task OnParametersSetAsync()
    {
        await base.OnParametersSetAsync();
        await DrainListenQueue();
    }
    
    private static async Task HandleListen<TWorkflowEvent>(WorkflowContext context, Dictionary<Type, IAsyncDisposable> eventListeners, Guid componentId, Func<TWorkflowEvent, Task> handler) where TWorkflowEvent : class, IWorkflowComponentEvent
    {
        var disposable = await context.WorkflowConnection.Listen<TWorkflowEvent>(componentId, handler);
        // Keyed by event type, so listening twice for the same type on one component makes Add
        // throw.
        eventListeners.Add(typeof(TWorkflowEvent), disposable);
    }
    
    private Dictionary<Type, IAsyncDisposable> eventListeners = new();
    
    /// <summary>
    /// Rechecks the component's conditions before re-rendering, so the redraw reflects the
    /// refreshed state.
    /// </summary>
    private void OnRefreshWorkflow(object sender, EventArgs e)
    {
        Component.CheckConditions();

        StateHasChanged();
    }

    /// <summary>
    /// Each entry takes the context, the listener map and the component ID only when it runs,
    /// because none may exist when it is queued.
    /// </summary>
    private Queue<Func<WorkflowContext, Dictionary<Type, IAsyncDisposable>, Guid, Task>> listenQueue = new();

    private async Task DrainListenQueue()
    {
        // If the context or ID is still missing, the queue is kept whole for a later parameter
        // update.
        if (!listenQueue.Any() || WorkflowContext == null || Component?.WorkflowComponentId == null)
        {
            return;
        }

        List<Task> tasks = new();

        while (listenQueue.Any())
        {
            var action = listenQueue.Dequeue();
            // Each dequeued registration is started without awaiting, and all of them are awaited
            // together below.
            var task = action(WorkflowContext, eventListeners, Component.WorkflowComponentId.Value);
            tasks.Add(task);
        }

        await Task.WhenAll(tasks);
    }
}
