/*
 * Copies a contact answer and method onto a VerifyCustomerContactStep and logs the change with the
 * text built by ToString. A component of another type, or one without a workflow id, throws
 * ArgumentException. The response is always null.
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
/// Component event sent by the verify customer contact step UI
/// (WorkflowStepProvider.UpdateCustomerContactVerificationStepProperties).
/// </summary>
[Serializable]
public class VerifyCustomerContactStepChangedEvent : ComponentEventHandler, IComponentEventHandler
{
    public bool? DidCommunicate { get; set; }

    public CustomerContactMethod? ContactMethod { get; set; }

    /// <inheritdoc />
    public override string ToString()
    {
        // DidCommunicate true with a method gives "Customer contact set to reached by " plus the
        // enum name. Null gives "unanswered" and false gives "not reached". A null method drops
        // the " by ..." part entirely.
        return $"Customer contact set to {(DidCommunicate == null ? "unanswered" : DidCommunicate.Value ? "reached" : "not reached")}{(ContactMethod == null ? string.Empty : $" by {ContactMethod}")}.";
    }

    /// <inheritdoc />
    protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger,
                                                                   uint companyId, UserId userId, IWorkflow workflow,
                                                                   Guid? componentGuid, IWorkflowComponent component,
                                                                   string ipAddress)
    {
        if (component is VerifyCustomerContactStep verifyCustomerContactStep &&
            component.InstanceProperties?.WorkflowId != null)
        {
            // Each setter recomputes StepComplete and calls UpdateStep, so one event refreshes the
            // step twice. After this first line the step briefly pairs the new answer with the old
            // method.
            verifyCustomerContactStep.DidCommunicate = DidCommunicate;
            verifyCustomerContactStep.CommunicationMethod = ContactMethod;

            // Logged on every processed event, even when both values are unchanged.
            var repo = scope.Resolve<IWorkflowRepository>();
            repo.AddActivityLog(workflow.Id, companyId, DateTime.UtcNow, userId,
                                componentGuid, WorkflowConfiguration.GetDisplayName(component),
                                ActivityCategory.PropertiesUpdates, ToString(), ipAddress);
        }
        else
        {
            throw new ArgumentException(
                                        $"Component with guid {componentGuid} in workflow id { workflow.Id } is not of type { nameof(VerifyCustomerContactStep) }.",
                                        nameof(componentGuid));
        }

        return Task.FromResult<IEventResponse?>(null);
    }
}
