/*
 * Sets the skip flag of any IWorkflowStep component, refreshes the step, and logs "Step skipped."
 * or "Step no longer skipped." A component that is not a step, or a request equal to the current
 * flag, changes nothing and logs nothing. The response is always null.
 */
using System.Threading.Tasks;
using Autofac;
using Serilog;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Component event sent by WorkflowStepProvider.UpdateStepsSkippability: sets whether a step is
/// skipped.
/// </summary>
[Serializable]
public class StepSkipChangedEvent : ComponentEventHandler, IComponentEventHandler
{
    public bool SkipStep { get; set; }

    /// <inheritdoc />
    protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger,
                                                                   uint companyId, UserId userId, IWorkflow workflow,
                                                                   Guid? componentGuid, IWorkflowComponent component,
                                                                   string ipAddress)
    {
        // Comparing with the current flag first makes a repeated event a no-op, so the log records
        // only real toggles.
        if (component is IWorkflowStep step && step.SkipStep != SkipStep)
        {
            step.SkipStep = SkipStep;
            // Refreshing after the flag is set lets the step pick up the new skip state.
            step.UpdateStep();

            var repo = scope.Resolve<IWorkflowRepository>();
            repo.AddActivityLog(workflow.Id, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component),
                                ActivityCategory.PropertiesUpdates, SkipStep ? "Step skipped." : "Step no longer skipped.", ipAddress);
        }

        return Task.FromResult<IEventResponse?>(null);
    }
}
