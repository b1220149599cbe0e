/*
 * Contract for a running workflow instance, holding its component lists, controller, action items,
 * instance properties and assignment slots, and exposing the lifecycle calls. Configuration,
 * loading from an IDataProvider, condition checks and reverting to the definition work on the
 * object itself. Saving, finishing, closing, event processing, event-response lookup and status
 * changes each receive an Autofac lifetime scope and a Serilog logger per call. Save, Finish,
 * CloseWithoutFinish and UpdateStatus also take the acting user and IP address.
 */
#nullable disable
using Autofac;
using Serilog;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zenlaria.Shared.Workflow.Models
{
    public interface IWorkflow
    {
        uint Id { get; set; }

        bool AutoComplete { get; set; }

        List<IWorkflowComponent> ActiveWorkflowComponents { get; }

        IWorkflowController Controller { get; }

        List<IWorkflowComponent> IncludedWorkflowComponents { get; }

        WorkflowInstanceProperties InstanceProperties { get; set; }

        List<IWorkflowActionItem> WorkflowActionItems { get; }

        List<IWorkflowComponent> WorkflowComponents { get; set; }

        WorkflowAssignmentSlot[] AssignmentSlots { get; set; }

        public Dictionary<string, uint> DisplayDetails { get; set; }

        public void ConfigureComponents();

        public Task LoadFromDataSources(IDataProvider provider);

        public void CheckConditions();

        public void RevertToDefinition();

        public Task<uint> Save(ILifetimeScope scope, ILogger logger, UserId userId, string ipAddress);

        public Task<FinishWorkflowResult> Finish(ILifetimeScope scope, ILogger logger, UserId userId, string ipAddress, bool doNotSave = false);

        /// <summary>
        /// endingStatus is nullable, so a caller may close without naming a final status.
        /// </summary>
        public Task<FinishWorkflowResult> CloseWithoutFinish(ILifetimeScope scope, ILogger logger, UserId userId, string ipAddress, WorkflowStatus? endingStatus, bool doNotSave = false);

        Task ProcessEvent(ILifetimeScope scope, ILogger logger, WorkflowEvent workflowEvent, string ipAddress, string processId = null);

        string GetWorkflowEventResponse(ILifetimeScope scope, ILogger logger, uint companyId, uint workflowId, Guid eventGuid);

        public Task UpdateStatus(ILifetimeScope scope, ILogger logger, UserId userId, string ipAddress, WorkflowStatus newStatus);
    }
}
