using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Component that shows information about the current loan signing that autocompletes when signing is done.
/// </summary>
[Serializable]
[WorkflowConfiguration("workflow_definition_component_step_loan_signing_status", "A step providing information about the current loan signing that autocompletes when signing is done.", true)]
public class LoanSigningStatusStep : WorkflowStep, IWorkflowStep, IRequestData
{
    /// <summary>
    /// When did this loan's signing get completed (UTC).
    /// </summary>
    public DateTime? CompletedOnUTC { get; set; }

    /// <summary>
    /// Holds the previously completed date in case the user wants to reset the loan back to an uncompleted state (UTC).
    /// </summary>
    public DateTime? PreviouslyCompletedOnUTC { get; set; }

    /// <summary>
    /// The original expiration date on this loan's signing (UTC).
    /// </summary>
    public DateTime? ExpirationDateUTC { get; set; }

    /// <summary>
    /// The final expiration date for this loan's signing (UTC).
    /// </summary>
    public DateTime? FinalExpirationDateUTC { get; set; }

    /// <summary>
    /// Is this loan's signing deferred?
    /// </summary>
    public bool? IsDeferred { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether all required documents for this loan transaction have been expired and signed.
    /// </summary>
    public bool IsSigningComplete
    {
        // IsSigningComplete is a view over StepComplete, so setting either changes the other.
        get => StepComplete;
        set
        {
            // StepComplete is set before the update notification so listeners see the new value.
            StepComplete = value;
            OnPropertiesUpdated();
        }
    }

    /// <inheritdoc />
    public override WorkflowStepStatus Status
    {
        // Always reported as Complete regardless of signing state, so this step never blocks the
        // workflow by status; the signing state is carried by IsSigningComplete instead.
        get { return WorkflowStepStatus.Complete; }
    }

    /// <summary>
    /// Removes deferral
    /// </summary>
    public bool RemoveDeferral()
    {
        // Without a loan id or data accessor nothing is attempted and false is returned.
        if (InstanceProperties?.LoanId is not null && DataAccessor is not null)
        {
            // Local state changes only when the data accessor reports success; on false IsDeferred
            // keeps its old value.
            if (DataAccessor.SigningStatusRemoveDeferral(InstanceProperties.LoanId.Value))
            {
                IsDeferred = false;
                OnPropertiesUpdated();
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Requests the data from the data provider
    /// </summary>
    public void Request(IRequestBuilder requestBuilder)
    {
        // Signing data is keyed by loan, so without a loan id nothing is requested.
        if (InstanceProperties?.LoanId is null)
        {
            return;
        }
        // The loan id is passed as the TransHdrId of the request.
        requestBuilder.Request(new LoanInfoFromTransHdrArgs() { TransHdrId = InstanceProperties.LoanId.Value })
        .Receive<LoanSigningStatus>(response =>
        {
            // A null response or null flag counts as not complete; this assignment also raises the
            // properties-updated notification.
            IsSigningComplete = response?.IsComplete ?? false;
            IsDeferred = response?.IsDeferred;
            CompletedOnUTC = response?.CompletedOn;
            PreviouslyCompletedOnUTC = response?.PreviouslyCompletedOnUTC;
            ExpirationDateUTC = response?.ExpirationDateUTC;
            FinalExpirationDateUTC = response?.FinalExpirationDateUTC;
        });
    }
}
