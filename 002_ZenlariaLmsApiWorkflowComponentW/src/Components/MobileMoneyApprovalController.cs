/*
 * Drives the Mobile Money approval workflow: it fills the queue detail rows named by the
 * WorkflowDetails attributes and, on finish, completes the linked Mobile Money approval before
 * handing over to the base controller. SaveDetails reads two optional attachments from
 * InstanceProperties. One is an ACV onboarding item id, which leads to a pending Mobile Money
 * item. The other is a vehicle id, which falls back to that item's vehicle when the workflow has
 * none. GetDetails turns the vehicle and the item into five key/value rows, and FinishWorkflow
 * refuses to finish without an approval attachment and a DataAccessor.
 */
using Autofac;
using Serilog;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Database.MobileMoney;
using Zenlaria.Database.Model;
using Zenlaria.Database.Repository;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Controller for the Mobile Money Approval Process
/// </summary>
[WorkflowDetails("Vehicle Make")]
[WorkflowDetails("Vehicle Model")]
[WorkflowDetails("Vehicle Year")]
[WorkflowDetails("Vehicle Color")]
[WorkflowDetails("ACV Onboarding Application Id")]
[WorkflowConfigurationAttribute("workflow_definition_type_mobilemoney_controller",
                                "workflow_definition_type_mobilemoney_controller_description",
                                true)]
[Serializable]
public class MobileMoneyApprovalController : WorkflowController
{
    /// <summary>
    /// Save the details to the queue data for the Mobile Money component
    /// </summary>
    /// <param name="lifetimeScope">Autofac Container</param>
    /// <param name="companyId">The companyId of the user</param>
    /// <param name="userId">The userId of the user</param>
    /// <returns>The list of WorkflowQueueDetails.</returns>
    public override List<WorkflowQueueDetail> SaveDetails(ILifetimeScope lifetimeScope, uint companyId, UserId userId)
    {
        // Without a workflow id no detail row could be keyed, so an empty list is returned and no
        // repositories are resolved.
        if (InstanceProperties?.WorkflowId == null)
        {
            return new List<WorkflowQueueDetail>();
        }

        // A child scope, so the repositories resolved below are disposed when the method returns.
        using var scope = lifetimeScope.BeginLifetimeScope();
        var customerVehiclePropRepository = scope.Resolve<ICustomerVehiclePropRepository>();
        var mobileMoneyRepository = scope.Resolve<IMobileMoneyRepository>();

        // Converged Onboarding Installs have the ACV application Id.
        PendingMobileMoneyItem? mobileMoneyItem = null;
        var acvOnboardAttachmentPointId = InstanceProperties.GetAttachmentPointId(WorkflowAttachmentType
                                                                                      .ACVOnboardingItemId);
        // Without this attachment mobileMoneyItem stays null, which leaves the ACV row empty and
        // removes the vehicle fallback below.
        if (acvOnboardAttachmentPointId.HasValue)
        {
            mobileMoneyItem = mobileMoneyRepository.GetPendingItemByACVOnboardingItemId(
                InstanceProperties.CompanyId,
                acvOnboardAttachmentPointId.Value);
        }

        // Get the vehicle that was attached to the workflow (Legacy Mobile Money), and set it to the
        // one attached to Mobile Money Item (Convered Onboarding).
        CustomerVehicle? vehicle = null;
        // The workflow's own vehicle attachment wins, and the pending item's VehicleId is used
        // only when that attachment is missing. For example, with no VehicleId attachment and an
        // item whose VehicleId is 42, vehicle 42 is looked up under the caller's companyId.
        var vehicleAttachmentPointId = InstanceProperties.GetAttachmentPointId(WorkflowAttachmentType
                                                                                   .VehicleId) ??
                                       mobileMoneyItem?.VehicleId;
        if (vehicleAttachmentPointId.HasValue)
        {
            vehicle = customerVehiclePropRepository.GetById(companyId, vehicleAttachmentPointId.Value);
        }

        // ToList runs the lazy iterator at once and returns its rows as a list.
        return GetDetails(vehicle, mobileMoneyItem).ToList();
    }

    /// <summary>
    /// Builds the queue details for the vehicle and the mobile money item.
    /// </summary>
    /// <param name="vehicle">The vehicle attached to the workflow.</param>
    /// <param name="mobileMoneyItem">The pending mobile money item.</param>
    /// <returns>The queue details.</returns>
    private IEnumerable<WorkflowQueueDetail> GetDetails(CustomerVehicle? vehicle, PendingMobileMoneyItem? mobileMoneyItem)
    {
        // Repeats the caller's guard because every row below dereferences WorkflowId.Value.
        if (InstanceProperties?.WorkflowId == null)
        {
            yield break;
        }

        // Keys match the WorkflowDetails attributes on the class, and SortOrder runs 1 to 5 in
        // that order. A null vehicle or item leaves StringValue null instead of skipping the row.
        yield return new WorkflowQueueDetail
                     {
                         WorkflowId = InstanceProperties.WorkflowId.Value,
                         Key = "Vehicle Make",
                         StringValue = vehicle?.VehicleMake,
                         SortOrder = 1
                     };

        yield return new WorkflowQueueDetail
                     {
                         WorkflowId = InstanceProperties.WorkflowId.Value,
                         Key = "Vehicle Model",
                         StringValue = vehicle?.VehicleModel,
                         SortOrder = 2
                     };

        // VehicleYear is formatted only when a vehicle exists; with no vehicle the
        // null-conditional yields null.
        yield return new WorkflowQueueDetail
                     {
                         WorkflowId = InstanceProperties.WorkflowId.Value,
                         Key = "Vehicle Year",
                         StringValue = vehicle?.VehicleYear.ToString(),
                         SortOrder = 3
                     };

        yield return new WorkflowQueueDetail
                     {
                         WorkflowId = InstanceProperties.WorkflowId.Value,
                         Key = "Vehicle Color",
                         StringValue = vehicle?.VehicleColor,
                         SortOrder = 4
                     };

        yield return new WorkflowQueueDetail
                     {
                         WorkflowId = InstanceProperties.WorkflowId.Value,
                         Key = "ACV Onboarding Application Id",
                         StringValue = mobileMoneyItem?.ApplicationId.ToString(),
                         SortOrder = 5
                     };
    }

    /// <inheritdoc />
    public override async Task<FinishWorkflowResult> FinishWorkflow(ILifetimeScope lifetimeScope, ILogger logger,
                                                                    string ipAddress)
    {
        var mobileMoneyItemId = InstanceProperties?.GetAttachmentPointId(WorkflowAttachmentType.MobileMoneyApprovalId);
        // Both the approval attachment and DataAccessor are required; if either is missing, an
        // unsuccessful result is returned instead of an exception.
        if (mobileMoneyItemId == null || DataAccessor == null)
        {
            return new FinishWorkflowResult(false,
                                            "Workflow is not in a configured state and " +
                                            "cannot be finished.");
        }

        // The approval is completed first, under InstanceProperties' company, and only then does
        // the base controller finish the workflow.
        DataAccessor.CompleteMobileMoneyApproval(InstanceProperties.CompanyId, mobileMoneyItemId.Value);

        return await base.FinishWorkflow(lifetimeScope, logger, ipAddress);
    }
}
