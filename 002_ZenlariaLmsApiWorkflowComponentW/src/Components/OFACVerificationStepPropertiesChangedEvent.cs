/*
 * Records a user's manual OFAC decision and whitelist flag on an OFACVerificationStep and logs the
 * change. Both values are copied from the event onto the step, whose setters call UpdateStep. The
 * step then reports Complete when its automated result is "False", the manual decision is Yes, or
 * the user is whitelisted.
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
/// Component event to handle selecting a verification status for the OFAC verification step.
/// </summary>
[Serializable]
public class OFACVerificationStepPropertiesChangedEvent : ComponentEventHandler, IComponentEventHandler
{

    /// <inheritdoc />
    public override string ToString()
    {
        // Used as the activity log message; it states only the manual decision, not the whitelist
        // flag.
        return $"OFAC verification step completion status set to: {NewVerificationStatus}";
    }

    /// <summary>
    /// Get and Save the NewVerificationStatus.
    /// </summary>
    public YesNoType NewVerificationStatus { get; set; }

    /// <summary>
    /// User is on the OFAC White List
    /// </summary>
    public bool IsWhitelisted { get; set; }

    /// <inheritdoc />
    protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger,
                                                                   uint companyId, UserId userId, IWorkflow workflow,
                                                                   Guid? componentGuid, IWorkflowComponent component,
                                                                   string ipAddress)
    {
        var workflowId = workflow.Id;
        if (component is OFACVerificationStep ofacVerification)
        {
            // Each assignment goes through a setter that calls UpdateStep, so the step is updated
            // twice, once per property, in this order.
            ofacVerification.OfacManualVerification = NewVerificationStatus;
            ofacVerification.IsWhitelisted = IsWhitelisted;

            var repo = scope.Resolve<IWorkflowRepository>();
            repo.AddActivityLog(workflowId, companyId, DateTime.UtcNow, userId,
                                componentGuid, WorkflowConfiguration.GetDisplayName(component),
                                ActivityCategory.PropertiesUpdates, ToString(), ipAddress);
        }
        else
        {
            // A component of any other type is rejected before any property is changed.
            throw new ArgumentException(
                                        $"Component with guid {componentGuid} in workflow id { workflowId } is not of type OfacVerificationStep.",
                                        nameof(componentGuid));
        }

        // The event returns no response payload.
        return Task.FromResult<IEventResponse?>(null);
    }
}
