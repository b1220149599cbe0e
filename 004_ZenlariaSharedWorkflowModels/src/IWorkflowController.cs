/*
 * Controller contract layered on IWorkflowComponent, so a controller is itself a component with
 * the same ids, conditions and events. It holds a back-reference to its IWorkflow, whose
 * Controller property points the other way, adds ProduceOutputs and OnShouldComplete events, and
 * carries the finish, close, expire and detail-saving calls.
 */
#nullable disable
using Autofac;
using Serilog;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Api.Models.Workflow;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zenlaria.Shared.Workflow.Models
{
    public interface IWorkflowController : IWorkflowComponent
    {
        event EventHandler ProduceOutputs;

        event EventHandler OnShouldComplete;

        IWorkflow Workflow { get; set; }

        bool IsReadyToComplete { get; set; }

        List<IWorkflowActionItem> WorkflowActionItems { get; }

        Task<FinishWorkflowResult> FinishWorkflow(ILifetimeScope lifetimeScope, ILogger logger, string ipAddress);

        Task<FinishWorkflowResult> CloseWorkflowWithoutFinishing(ILifetimeScope lifetimeScope, ILogger logger, string ipAddress);

        /// <summary>
        /// Its object-and-EventArgs signature lets it subscribe directly to a component's
        /// PropertiesUpdated event.
        /// </summary>
        void OnComponentPropertiesUpdated(object sender, EventArgs args);

        Task<bool> ExpireWorkflow(ILifetimeScope lifetimeScope, ILogger logger, UserId userId, string ipAddress);

        List<WorkflowQueueDetail> SaveDetails(ILifetimeScope lifetimeScope, uint companyId, UserId userId);

        void InitializeAsWorkflowDefinition();
    }
}
