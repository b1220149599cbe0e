/*
 * Copies the three phone verification answers and the text opt-in from the event onto a
 * PhoneNumberVerificationStep, then logs a fixed message. Each phone setter on the step recomputes
 * StepComplete, which becomes true once any phone is Yes, and calls UpdateStep, so one event
 * causes three recalculations. Null answers are copied as null and replace earlier values.
 */
using System.Threading.Tasks;
using Autofac;
using Serilog;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Component event to handle change for the phone number verification step.
/// </summary>
[Serializable]
public class PhoneNumberVerificationStepPropertiesChangedEvent : ComponentEventHandler, IComponentEventHandler
{
    /// <summary>
    /// Get/Save the CellPhoneVerified.
    /// </summary>
    public YesNoType? CellPhoneVerified { get; set; }

    /// <summary>
    /// Get/Save the HomePhoneVerified
    /// </summary>
    public YesNoType? HomePhoneVerified { get; set; }

    /// <summary>
    /// Get/Save the WorkPhoneVerified.
    /// </summary>
    public YesNoType? WorkPhoneVerified { get; set; }

    /// <summary>
    /// Get/Save the OptedIntoTexts.
    /// </summary>
    public bool OptedIntoTexts { get; set; }

    /// <inheritdoc />
    public override string ToString()
    {
        // The message carries none of the new values, so the activity log entry does not show
        // which phones were verified.
        return $"Phone verification step completion status set to ..";
    }

    /// <inheritdoc />
    protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger,
                                                                   uint companyId, UserId userId, IWorkflow workflow,
                                                                   Guid? componentGuid, IWorkflowComponent component,
                                                                   string ipAddress)
    {
        // The component must be this step type and have a workflow id in its InstanceProperties;
        // if either check fails, the same ArgumentException is thrown.
        if (component is PhoneNumberVerificationStep verificaitonStepPhone &&
            component.InstanceProperties?.WorkflowId != null)
        {
            // Example: Cell No, Work null and Home Yes leave StepComplete false after the first
            // two assignments and true after the third.
            verificaitonStepPhone.CellPhoneVerified = CellPhoneVerified;
            verificaitonStepPhone.WorkPhoneVerified = WorkPhoneVerified;
            verificaitonStepPhone.HomePhoneVerified = HomePhoneVerified;
            // OptedIntoTexts is a plain property, so setting it neither recomputes completion nor
            // calls UpdateStep.
            verificaitonStepPhone.OptedIntoTexts = OptedIntoTexts;

            var repo = scope.Resolve<IWorkflowRepository>();
            repo.AddActivityLog(workflow.Id, companyId, DateTime.UtcNow, userId,
                                componentGuid, WorkflowConfiguration.GetDisplayName(component),
                                ActivityCategory.PropertiesUpdates, ToString(), ipAddress);
        }
        else
        {
            throw new ArgumentException(
                                        $"Component with guid {componentGuid} in workflow id { workflow.Id } is not of type { nameof(PhoneNumberVerificationStep) }.",
                                        nameof(componentGuid));
        }

        return Task.FromResult<IEventResponse?>(null);
    }
}
