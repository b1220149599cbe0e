/*
 * Applies a user's MLA verification choice to an MLAVerificationStep and records the change in the
 * workflow activity log. ProcessComponentEvent receives the already resolved component and checks
 * its type. It then copies VerificationOption onto the step and tells the step its properties
 * changed. Last, it writes a log entry whose text comes from ToString.
 */
using System.Threading.Tasks;
using Autofac;
using Newtonsoft.Json;
using Serilog;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Component event to handle verifying the MLA Verification step
/// </summary>
[Serializable]
public class MLAVerificationStepPropertiesChangedEvent : ComponentEventHandler
{
    /// <inheritdoc />
    public override string ToString()
    {
        // The same string becomes the activity log message, so a null VerificationOption shows as
        // an empty value after the colon.
        return $"MLA Verification step veriification status set to: {VerificationOption}";
    }

    /// <summary>
    /// Verification option parameter
    /// </summary>
    public YesNoType? VerificationOption { get; set; }

    /// <inheritdoc />
    protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope,
                                                                   ILogger logger, uint companyId, UserId userId,
                                                                   IWorkflow workflow, Guid? componentGuid,
                                                                   IWorkflowComponent component, string ipAddress)
    {
        var workflowId = workflow.Id;
        if (component is MLAVerificationStep mlaVerification)
        {
            mlaVerification.VerificationStatus = VerificationOption;
            // This runs only after the new status is stored, so whatever the step does here sees
            // the updated value.
            mlaVerification.PropertiesUpdated();
            var repo = scope.Resolve<IWorkflowRepository>();
            repo.AddActivityLog(workflowId, companyId, DateTime.UtcNow, userId,
                                componentGuid, WorkflowConfiguration.GetDisplayName(component),
                                ActivityCategory.PropertiesUpdates, ToString(), ipAddress);
        }
        else
        {
            // A component of any other type is rejected before anything is changed or logged.
            throw new ArgumentException($"Component with guid {componentGuid} in workflow id { workflowId } is not of type { nameof(MLAVerificationStep) }.",
                                        nameof(componentGuid));
        }

        // No response payload is sent back for this event.
        return Task.FromResult<IEventResponse?>(null);
    }
}
