/*
 * Applies an incoming Belize identification snapshot to a BelizeIdentificationStep. It logs SSB
 * verification outcomes and method errors before copying the values, and logs a completion change
 * after copying. The comparisons between old and new values must run before the assignments,
 * because afterwards the step already holds the incoming values. Unlike the bank handler, a
 * component of the wrong type raises an ArgumentException instead of being skipped.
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
    /// Represents an event that is triggered when the properties of the BelizeIdentificationStep have changed.
    /// </summary>
    [Serializable]
    public class BelizeIdentificationStepPropertiesChangedEvent : ComponentEventHandler
    {
        /// <summary>
        /// Gets or sets the step data associated with the document verification process.
        /// </summary>
        public WorkflowStepBelizeIdentification StepData { get; set; } = new WorkflowStepBelizeIdentification();

        /// <summary>
        /// Asynchronously processes a workflow event to update and log changes to a Belize identification step component.
        /// </summary>
        protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId, IWorkflow workflow, Guid? componentGuid, IWorkflowComponent component, string ipAddress)
        {
            // The id is taken before the type check so the error message in the else branch can
            // use it as well.
            var id = workflow.Id;
            if (component is BelizeIdentificationStep belizeIdentificationStep)
            {
                var workflowRepo = scope.Resolve<IWorkflowRepository>();

                //Log if SSB verification has changed.
                if (belizeIdentificationStep.VerifiedBySSB != true && StepData.VerifiedBySSB == true)
                {
                    // This entry is logged only on a change to true from null or false. A repeated
                    // event that again carries true adds nothing.
                    workflowRepo.AddActivityLog(id, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component), Enumeration.Workflow.ActivityCategory.PropertiesUpdates, $"Identity verified by the SSB.", ipAddress);
                }

                // This mirrors the check above for a change to false. An incoming null triggers
                // neither entry.
                if (belizeIdentificationStep.VerifiedBySSB != false && StepData.VerifiedBySSB == false)
                {
                    workflowRepo.AddActivityLog(id, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component), Enumeration.Workflow.ActivityCategory.PropertiesUpdates, $"The Identity could Not be verified by the SSB.", ipAddress);
                }

                //Log if verification method is different.
                if (StepData.VerificationMethod != string.Empty && StepData.VerificationMethod != "API")
                {
                    // This check reads only the incoming method, not the step's current one. Every
                    // event carrying a non-empty value other than "API", such as the localized
                    // failure text that SaveVerification stores when Validated is null, therefore
                    // logs again.
                    workflowRepo.AddActivityLog(id, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component), Enumeration.Workflow.ActivityCategory.PropertiesUpdates, $"Error when verifying the identity with SSB.", ipAddress);
                }

                // Completion is captured after the change logs but before the copy. Status is
                // complete when DocumentVerifiedYes is true, or when VerifiedBySSB is true and
                // DocumentVerifiedNA is true.
                var wasComplete = belizeIdentificationStep.Status.IsComplete;
                // These two are plain auto-properties and call no UpdateStep. Only the three
                // DocumentVerified setters below do, and only when their value changes.
                belizeIdentificationStep.VerifiedBySSB = StepData.VerifiedBySSB;
                belizeIdentificationStep.VerificationMethod = StepData.VerificationMethod;
                belizeIdentificationStep.DocumentVerifiedYes = StepData.DocumentVerifiedYes;
                belizeIdentificationStep.DocumentVerifiedNo = StepData.DocumentVerifiedNo;
                belizeIdentificationStep.DocumentVerifiedNA = StepData.DocumentVerifiedNA;
                // For example, DocumentVerifiedYes going from false to true with no SSB result
                // turns Incomplete into Complete and produces one log entry.
                if (wasComplete != belizeIdentificationStep.Status.IsComplete)
                {
                    workflowRepo.AddActivityLog(id, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component), Enumeration.Workflow.ActivityCategory.PropertiesUpdates, $"Identification Verification for Belize step completion status set to {belizeIdentificationStep.Status.IsComplete}.", ipAddress);
                }
            }
            else
            {
                // The exception blames componentGuid, since that argument selected a component of
                // the wrong type.
                throw new ArgumentException($"Component with guid {componentGuid} in workflow id {id} is not of type {nameof(BelizeIdentificationStep)}.", nameof(componentGuid));
            }

            // Every successful path returns a task with a null response.
            return Task.FromResult<IEventResponse?>(null);
        }
    }
}
