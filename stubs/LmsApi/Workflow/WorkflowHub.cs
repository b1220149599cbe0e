// Stand-in for the LMS API's workflow hub (/hubs/workflow) and its event publisher (002
// IWorkflowEventPublisher): clients join one group per workflow; events go to that group under the
// method name the app listens for (type name, generic arguments joined by "_").
using Microsoft.AspNetCore.SignalR;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;

namespace LmsApi.WorkflowHost;

public class WorkflowHub : Hub
{
    public static string GroupOf(uint workflowId) => $"workflow-{workflowId}";

    public Task JoinWorkflow(uint workflowId) => Groups.AddToGroupAsync(Context.ConnectionId, GroupOf(workflowId));

    public Task LeaveWorkflow(uint workflowId) => Groups.RemoveFromGroupAsync(Context.ConnectionId, GroupOf(workflowId));
}

public class HubWorkflowEventPublisher : IWorkflowEventPublisher
{
    private readonly IHubContext<WorkflowHub> hub;

    public HubWorkflowEventPublisher(IHubContext<WorkflowHub> hub) => this.hub = hub;

    /// <summary>VerificationChanged`1 of ManualVerificationData is sent as "VerificationChanged_ManualVerificationData".</summary>
    public static string MethodNameOf(Type type)
    {
        var name = type.Name;
        var tick = name.IndexOf('`');
        name = tick >= 0 ? name[..tick] : name;
        return string.Join("_", new[] { name }.Union(type.GetGenericArguments().Select(a => a.Name)));
    }

    public Task Publish<TWorkflowEvent>(TWorkflowEvent item, CancellationToken cancellationToken = default)
        where TWorkflowEvent : class, IWorkflowEvent
        => hub.Clients.Group(WorkflowHub.GroupOf(item.WorkflowId)).SendAsync(MethodNameOf(typeof(TWorkflowEvent)), item, cancellationToken);
}
