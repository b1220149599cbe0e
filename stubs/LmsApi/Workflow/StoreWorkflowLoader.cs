// Stand-in for the LMS API's workflow loader (002 IWorkflowLoader): rebuilds a workflow from its
// stored row and hands it the host's accessor, publisher and data.
using Autofac;
using Newtonsoft.Json;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;
using EngineWorkflow = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow;

namespace LmsApi.WorkflowHost;

public class StoreWorkflowLoader : IWorkflowLoader
{
    private readonly IWorkflowRepository repository;
    private readonly IWorkflowDataAccessor accessor;
    private readonly IWorkflowEventPublisher publisher;
    private readonly IDataProvider provider;
    private readonly Store store;

    public StoreWorkflowLoader(IWorkflowRepository repository, IWorkflowDataAccessor accessor, IWorkflowEventPublisher publisher, IDataProvider provider, Store store)
    {
        this.store = store;
        this.repository = repository;
        this.accessor = accessor;
        this.publisher = publisher;
        this.provider = provider;
    }

    public async Task<EngineWorkflow> Load(uint companyId, uint workflowId, UserId userId)
    {
        var row = repository.Get(companyId, workflowId);
        if (row is null || string.IsNullOrEmpty(row.ComponentData))
        {
            return null;
        }

        var workflow = JsonConvert.DeserializeObject<EngineWorkflow>(row.ComponentData, new WorkflowSerializationSettings());
        workflow.Id = row.WorkflowId;
        workflow.WorkflowDataAccessor = accessor;
        workflow.Publisher = publisher;
        workflow.InstanceProperties ??= new WorkflowInstanceProperties();
        workflow.InstanceProperties.CompanyId = row.CompanyId;
        workflow.InstanceProperties.WorkflowId = row.WorkflowId;
        workflow.InstanceProperties.WorkflowDefinitionId = row.DefinitionId;
        workflow.InstanceProperties.WorkflowStatusId = row.WorkflowStatusId;
        workflow.InstanceProperties.CreatedUTC = row.CreatedUTC;
        workflow.InstanceProperties.UserId = userId?.Value ?? 0;
        workflow.InstanceProperties.UserKind = userId?.Kind ?? Zenlaria.Lms.Api.Enumeration.UserKind.None;
        workflow.AssignmentSlots = InMemoryWorkflowRepository.ToAssignmentSlots(store, repository.GetAssignmentSlots(companyId, workflowId));

        workflow.ConfigureComponents();
        await workflow.LoadFromDataSources(provider);
        workflow.CheckConditions();
        return workflow;
    }
}
