/*
 * Copies the five bank verification flags from the event's StepData onto a BankVerificationStep
 * component and writes an activity log entry only when that copy changes whether the step is
 * complete. A component of any other type is left untouched and raises no error. The returned task
 * always carries a null response.
 */
using System;
using System.Threading.Tasks;

using Autofac;

using Serilog;

using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    /// <summary>
    /// Represents properties of BankVerificationStepPropertiesChangedEvent
    /// </summary>
    [Serializable]
    public class BankVerificationStepPropertiesChangedEvent : ComponentEventHandler
    {
        /// <summary>
        /// Gets or sets the step data associated with the bank verification process.
        /// </summary>
        public WorkflowStepBankVerification StepData { get; set; } = null!;
        /// <summary>
        /// Asynchronously processes a workflow event to update and log changes to a bank verification step component.
        /// </summary>
        protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId, IWorkflow workflow, Guid? componentGuid, IWorkflowComponent component, string ipAddress)
        {
            if (component is BankVerificationStep bankVerificationStep)
            {
                var webClient = scope.Resolve<IWorkflowRepository>();
                // Completion is read before any setter runs, because each setter changes the flags
                // that Status reads. Comparing afterwards shows whether the step flipped. For
                // example, DocumentVerified going from null to Yes while IBV is true turns
                // Incomplete into Complete.
                var wasComplete = bankVerificationStep.Status.IsComplete;
                // Each setter calls UpdateStep only when its value differs, so values that arrive
                // unchanged trigger no step update.
                bankVerificationStep.BankCall = StepData.BankCall;
                bankVerificationStep.IBV = StepData.IBV;
                bankVerificationStep.DocUpload = StepData.DocUpload;
                bankVerificationStep.DocumentUploaded = StepData.DocumentUploaded;
                bankVerificationStep.DocumentVerified = StepData.DocumentVerified;
                if (wasComplete != bankVerificationStep.Status.IsComplete)
                {
                    // The message reports the status after all five assignments.
                    webClient.AddActivityLog(workflow.Id, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component), Enumeration.Workflow.ActivityCategory.PropertiesUpdates, $"Bank verification step completion status set to {bankVerificationStep.Status.IsComplete}.", ipAddress);
                }
            }
            // No response object is returned, whether or not the component matched.
            return Task.FromResult<IEventResponse?>(null);
        }
    }
}
