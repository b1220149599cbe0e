/*
 * Copies a property verification answer from StepData onto a PropertyVerificationStep component
 * and refreshes the step. It writes an activity log entry only when the step's completion changes.
 * A component of any other type is left untouched, and the event always returns a null response.
 */
using System.Threading.Tasks;
using Autofac;
using Serilog;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Component event sent by WorkflowStepProvider.UpdatePropertyVerificationStep.
/// </summary>
[Serializable]
public class PropertyVerificationStepPropertiesChangedEvent : ComponentEventHandler, IComponentEventHandler
{
    /// <summary>
    /// Holds PropertiesVerified and IsVerifiedAfterPropertiesUpdated. It is initialized to null!
    /// and read without a check, so it must be filled, for example by deserialization, before
    /// processing.
    /// </summary>
    public WorkflowStepPropertyVerification StepData { get; set; } = null!;

    /// <inheritdoc />
    protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger,
                                                                   uint companyId, UserId userId, IWorkflow workflow,
                                                                   Guid? componentGuid, IWorkflowComponent component,
                                                                   string ipAddress)
    {
        if (component is PropertyVerificationStep propertyVerificationStep)
        {
            // Completion is captured before the copy so the comparison below can detect a change.
            // For example, going from No to Yes turns Incomplete into Complete, and the log entry
            // then reads "...set to True."
            var wasComplete = propertyVerificationStep.Status.IsComplete;
            propertyVerificationStep.PropertiesVerified = StepData.PropertiesVerified;
            propertyVerificationStep.IsVerifiedAfterPropertiesUpdated = StepData.IsVerifiedAfterPropertiesUpdated;
            // Only Yes counts, as in Status; a null or No answer leaves StepComplete false.
            propertyVerificationStep.StepComplete = propertyVerificationStep.PropertiesVerified == YesNoType.Yes;
            propertyVerificationStep.UpdateStep();

            // Re-sending the same answer, or moving between null and No, changes nothing here and
            // writes no log entry.
            if (wasComplete != propertyVerificationStep.Status.IsComplete)
            {
                var repo = scope.Resolve<IWorkflowRepository>();
                repo.AddActivityLog(workflow.Id, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component),
                                    ActivityCategory.PropertiesUpdates, $"Property verification step completion status set to {propertyVerificationStep.Status.IsComplete}.", ipAddress);
            }
        }

        return Task.FromResult<IEventResponse?>(null);
    }
}
