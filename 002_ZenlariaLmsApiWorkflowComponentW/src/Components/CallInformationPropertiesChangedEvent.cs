using System;
using System.Text;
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
    /// Represents the changes made to the properties of a user's call information.
    /// </summary>
    public class CallInformationPropertiesChangedEvent : ComponentEventHandler
    {

        /// <summary>
        /// Gets or sets the ContactType of the user.
        /// </summary>
        public string? ContactType { get; set; }

        /// <summary>
        /// Gets or sets the ContactName of the user.
        /// </summary>
        public string? ContactName { get; set; }

        /// <summary>
        /// Gets or sets the PhoneNumberCalled of the user.
        /// </summary>
        public string? PhoneNumberCalled { get; set; }

        /// <summary>
        /// Gets or sets the CallResult of the user.
        /// </summary>
        public string? CallResult { get; set; }

        /// <summary>
        /// Asynchronously processes a workflow event to update and log changes to a call information step component.
        /// </summary>
        protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId, IWorkflow workflow, Guid? componentGuid, IWorkflowComponent component, string ipAddress)
        {
            if (component is CallInformationStep callinformationstep)
            {
                var workflowRepo = scope.Resolve<IWorkflowRepository>();
                // The header is always appended, so a log entry is written even when no field
                // changed.
                var activityLog = new StringBuilder();

                activityLog.Append("Call Information step changed properties set to:");

                // Only fields that differ are copied and appended. An incoming null still
                // overwrites a set value, and its empty text appears after the label.
                if (callinformationstep.ContactType != ContactType)
                {
                    // Each setter recomputes StepComplete and calls UpdateStep, so a change to
                    // several fields updates the step once per field.
                    callinformationstep.ContactType = ContactType!;
                    activityLog.Append(
                        $" Contact Type: {ContactType}");
                }

                if (callinformationstep.ContactName != ContactName)
                {
                    callinformationstep.ContactName = ContactName!;
                    activityLog.Append(
                        $" Contact Name: {ContactName}");
                }

                if (callinformationstep.PhoneNumberCalled != PhoneNumberCalled)
                {
                    callinformationstep.PhoneNumberCalled = PhoneNumberCalled!;
                    activityLog.Append(
                        $" Contacted at: {PhoneNumberCalled}");
                }

                if (callinformationstep.CallResult != CallResult)
                {
                    callinformationstep.CallResult = CallResult!;
                    activityLog.Append(
                        $" Call result: {CallResult}");
                }
                var ActivityLog = activityLog.ToString();

                workflowRepo.AddActivityLog(workflow.Id, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component), Enumeration.Workflow.ActivityCategory.PropertiesUpdates, ActivityLog, ipAddress);
            }
            else
            {
                throw new ArgumentException($"Component with guid {componentGuid} in workflow id {workflow.Id} is not of type {nameof(CallInformationStep)}.", nameof(componentGuid));
            }

            return Task.FromResult<IEventResponse?>(null);
        }
    }
}
