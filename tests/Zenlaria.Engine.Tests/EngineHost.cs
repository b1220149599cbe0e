/*
 * Builds an Autofac container for the workflow host from two seed files read from the test output
 * folder. It swaps in a publisher that records every workflow event in Published instead of
 * sending it on. Tests create workflows with Create, reopen them through Load in a fresh lifetime
 * scope, and read the stored row back with Row.
 */
using Autofac;
using LmsApi;
using LmsApi.WorkflowHost;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;
using Workflow = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow;

namespace Zenlaria.Engine.Tests;

/// <summary>The stand-in's workflow host built as the stand-in builds it, on its seeded data.</summary>
internal sealed class EngineHost
{
    public Store Store { get; } = Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
    public WorkflowStore Data { get; } = WorkflowStore.Load(Path.Combine(AppContext.BaseDirectory, "Workflow", "workflow-seed.json"));
    public List<IWorkflowEvent> Published { get; } = new();
    public IContainer Container { get; }

    /// <summary>
    /// The property initializers run before this body, so Store, Data and Published already exist
    /// when they are handed to the container.
    /// </summary>
    public EngineHost() => Container = WorkflowHostSetup.BuildContainer(Store, Data, new Recorder(Published));

    /// <summary>
    /// User 1 from the seed acts as the creator and loader of every workflow here.
    /// </summary>
    public UserRecord Admin => Store.Users().Find(1);
    public UserId AdminId => new(Admin.Id, Admin.Kind);

    /// <summary>A workflow of the seeded definition (1: checklist of two steps, 2: data verification) for customer 1001.</summary>
    public Task<uint> Create(uint definitionId)
        => WorkflowHostSetup.Create(Container, Admin, definitionId, new List<WorkflowAttachmentPoint> { new(WorkflowAttachmentType.CustomerId, 1001) }, null, "127.0.0.1");

    public async Task<(ILifetimeScope Scope, Workflow Workflow)> Load(uint workflowId)
    {
        // The caller owns the returned scope and must dispose it once done with the workflow
        // resolved from it.
        var scope = Container.BeginLifetimeScope();
        return (scope, await Workflow.Load(scope, Admin.CompanyId, workflowId, AdminId));
    }

    public Zenlaria.Database.Repository.Workflow.Models.Workflow Row(uint workflowId)
    {
        // Single throws when no row, or more than one row, has this id.
        lock (Data.Gate) return Data.Workflows.Single(w => w.WorkflowId == workflowId);
    }

    private sealed class Recorder(List<IWorkflowEvent> published) : IWorkflowEventPublisher
    {
        public Task Publish<TWorkflowEvent>(TWorkflowEvent item, CancellationToken cancellationToken = default) where TWorkflowEvent : class, IWorkflowEvent
        {
            // The list is locked because publishes can arrive from concurrent tasks; readers of
            // Published should lock the same list.
            lock (published) published.Add(item);
            return Task.CompletedTask;
        }
    }
}
