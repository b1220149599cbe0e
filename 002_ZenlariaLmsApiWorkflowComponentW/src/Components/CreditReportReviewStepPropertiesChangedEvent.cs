/*
 * Applies credit report review answers carried by an event to the matching CreditReportReviewStep
 * in a workflow and records the change in the workflow activity log. ProcessComponentEvent copies
 * the five values onto the step and resolves the workflow repository from the given lifetime
 * scope. It then writes a properties-update entry whose text comes from this event's ToString.
 */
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
/// Event that is sent when the credit report review answers change
/// </summary>
[Serializable]
public class CreditReportReviewStepPropertiesChangedEvent : ComponentEventHandler
{
    public YesNoType? FraudAlertsVerifiedType { get; set; }
    public YesNoType? PublicRecordsVerifiedType { get; set; }
    public YesNoType? InquiriesVerifiedType { get; set; }
    public YesNoType? TradelinesVerifiedType { get; set; }
    public YesNoType? IncomeExpenseVerifiedType { get; set; }

    /// <inheritdoc/>
    protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId, IWorkflow workflow, Guid? componentGuid, IWorkflowComponent? component, string ipAddress)
    {
        uint workflowId = workflow.Id;

        // A null component also fails this pattern and reaches the exception below.
        if (component is CreditReportReviewStep creditReportReviewStep)
        {
            // Each assignment goes through the step's setter, so UpdateStep runs once per answer,
            // five times per event. Null values sent here clear answers given earlier.
            creditReportReviewStep.FraudAlertsVerifiedType = FraudAlertsVerifiedType;
            creditReportReviewStep.PublicRecordsVerifiedType = PublicRecordsVerifiedType;
            creditReportReviewStep.InquiriesVerifiedType = InquiriesVerifiedType;
            creditReportReviewStep.TradelinesVerifiedType = TradelinesVerifiedType;
            creditReportReviewStep.IncomeExpenseVerifiedType = IncomeExpenseVerifiedType;
            var workflowRepository = scope.Resolve<IWorkflowRepository>();
            workflowRepository.AddActivityLog(workflowId, companyId, DateTime.UtcNow, userId, componentGuid, component.GetDisplayName(), ActivityCategory.PropertiesUpdates, ToString(), ipAddress);
        }
        else
        {
            throw new ArgumentException($"Component with guid {componentGuid} in workflow id {workflowId} is not of type CreditReportReviewStep.", nameof(componentGuid));
        }

        // No response payload is produced; callers get a completed task holding null.
        return Task.FromResult<IEventResponse?>(null);
    }
}
