/*
 * Applies the spousal consent form's values to a SpousalConsentStep, optionally writes the spouse
 * to the customer record, and logs the change every time it runs. The spouse fields are copied
 * first and IsCustomerMarried last, because that setter recomputes StepComplete from the marital
 * answer and SpousalRecordSavedUTC. A component of another type, or one whose InstanceProperties
 * has no workflow id, throws ArgumentException instead of being updated.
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
/// Component event sent by the spousal consent step UI (WorkflowStepProvider.UpdateSpousalConsentStep).
/// </summary>
[Serializable]
public class SpousalConsentStepPropertiesChangedEvent : ComponentEventHandler, IComponentEventHandler
{
    public bool? IsCustomerMarried { get; set; }

    /// <summary>
    /// True when the spouse is also to be written to the customer record.
    /// </summary>
    public bool SaveToCustomer { get; set; }

    public bool? SpouseSharesAddress { get; set; }

    public string SpouseFirstName { get; set; } = string.Empty;

    public string SpouseLastName { get; set; } = string.Empty;

    public string SpouseAddress { get; set; } = string.Empty;

    public string SpouseCity { get; set; } = string.Empty;

    /// <summary>
    /// Lands in the step's SpouseState; the name differs between the event and the step.
    /// </summary>
    public uint SpouseStateId { get; set; }

    public string SpouseZipCode { get; set; } = string.Empty;

    /// <inheritdoc />
    public override string ToString()
    {
        // Serves as the activity log text, so the entry tells whether the spouse was also written
        // to the customer.
        return SaveToCustomer ? "Spousal consent step updated and spouse saved to the customer." : "Spousal consent step updated.";
    }

    /// <inheritdoc />
    protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger,
                                                                   uint companyId, UserId userId, IWorkflow workflow,
                                                                   Guid? componentGuid, IWorkflowComponent component,
                                                                   string ipAddress)
    {
        // SaveSpouseToCustomer needs the same workflow id and returns silently without it.
        // Checking here turns that silent skip into the exception below.
        if (component is SpousalConsentStep spousalConsentStep &&
            component.InstanceProperties?.WorkflowId != null)
        {
            spousalConsentStep.SpouseSharesAddress = SpouseSharesAddress;
            spousalConsentStep.SpouseFirstName = SpouseFirstName;
            spousalConsentStep.SpouseLastName = SpouseLastName;
            spousalConsentStep.SpouseAddress = SpouseAddress;
            spousalConsentStep.SpouseCity = SpouseCity;
            spousalConsentStep.SpouseState = SpouseStateId;
            spousalConsentStep.SpouseZipCode = SpouseZipCode;
            // Assigned after the spouse fields so StepComplete is recomputed once, with everything
            // else already in place.
            spousalConsentStep.IsCustomerMarried = IsCustomerMarried;

            // Saving needs both the request and a married answer; SaveToCustomer with false or
            // null only refreshes the step. SaveSpouseToCustomer ends by setting
            // SpousalRecordSavedUTC, whose setter calls UpdateStep, so only the else branch calls
            // it here.
            if (SaveToCustomer && IsCustomerMarried == true)
            {
                spousalConsentStep.SaveSpouseToCustomer();
            }
            else
            {
                spousalConsentStep.UpdateStep();
            }

            // Logged on every processed event, whether or not anything changed.
            var repo = scope.Resolve<IWorkflowRepository>();
            repo.AddActivityLog(workflow.Id, companyId, DateTime.UtcNow, userId,
                                componentGuid, WorkflowConfiguration.GetDisplayName(component),
                                ActivityCategory.PropertiesUpdates, ToString(), ipAddress);
        }
        else
        {
            // The message always blames componentGuid, even when the type matched and only the
            // workflow id was missing.
            throw new ArgumentException(
                                        $"Component with guid {componentGuid} in workflow id { workflow.Id } is not of type { nameof(SpousalConsentStep) }.",
                                        nameof(componentGuid));
        }

        return Task.FromResult<IEventResponse?>(null);
    }
}
