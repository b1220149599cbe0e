/*
 * Represents the loan terms step. Request registers three lookups, two keyed by the instance's
 * loan id and one by company and customer, and each callback writes flags on the step. The
 * signing-status callback sets the expiry and signing flags, derives StepComplete from the final
 * expiry and then notifies listeners, and Status applies the same final-expiry rule. Two event
 * handlers act on a LoanTermsStep component: one reoriginates the loan through the step's data
 * accessor and attaches the new loan id, and the other stores a message on the step.
 */
using System;
using Autofac;
using Serilog;
using System.Threading.Tasks;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    [WorkflowConfiguration("workflow_definition_component_step_loantermsname",
                           "workflow_definition_component_step_loantermsdescription")]
    [Serializable]
    public class LoanTermsStep : WorkflowStep, IRequestData
    {
        /// <summary>
        /// Null until a signing status arrives, or when none was returned; true once the expiration
        /// time has passed.
        /// </summary>
        public bool? IsExpired { get; set; }

        /// <summary>
        /// Only this final expiry decides completion; IsExpired affects neither Status nor
        /// StepComplete.
        /// </summary>
        public bool? IsFinalExpired { get; set; }

        public bool? IsSigningComplete { get; set; }

        /// <summary>
        /// True only when the loan is Pending or Approved; false when no loan info came back.
        /// </summary>
        public bool IsInRefreshableStatus { get; set; }

        public bool RequiresRescore { get; set; }

        public string? StateMessage { get; set; }

        /// <summary>
        /// Complete only when a loan id exists and IsFinalExpired is false. An unknown (null) final
        /// expiry counts as incomplete, so a step that has no signing status stays Incomplete.
        /// </summary>
        public override WorkflowStepStatus Status
        {
            get
            {
                if (InstanceProperties?.LoanId is null || (IsFinalExpired is null || IsFinalExpired is true))
                {
                    return WorkflowStepStatus.Incomplete;
                }

                return WorkflowStepStatus.Complete;
            }
        }

        public void Request(IRequestBuilder requestBuilder)
        {
            if (InstanceProperties?.LoanId is null)
            {
                return;
            }

            // One argument object is shared by the loan-info and signing-status requests, so both
            // ask about the same loan.
            LoanInfoFromTransHdrArgs loanInfoFromTransHdrArgs = new()
            {
                TransHdrId = InstanceProperties.LoanId.Value
            };

            requestBuilder.Request(loanInfoFromTransHdrArgs)
                .Receive<LoanInfo>(
                    response =>
                    {
                        if (response is null)
                        {
                            IsInRefreshableStatus = false;
                        }
                        else
                        {
                            IsInRefreshableStatus = (response.LoanStatus is Enumeration.Loan.LoanStatus.Pending ||
                                                     response.LoanStatus is Enumeration.Loan.LoanStatus.Approved);
                        }
                    });

            requestBuilder.Request(loanInfoFromTransHdrArgs).Receive<LoanSigningStatus>(OnReceive);

            // The rescore lookup is keyed by company and customer ids rather than by the loan, and
            // a null response sets RequiresRescore to false.
            requestBuilder.Request(
                               new DecisionEngineLogProviderArgs
                               {
                                   CompanyId  = InstanceProperties.CompanyId,
                                   CustomerId = InstanceProperties.CustomerId
                               })
                          .Receive<DecisionEngineLogProviderResponse>(
                               response =>
                               {
                                   if (response is not null)
                                   {
                                       RequiresRescore = response.RequiresRescore;
                                   }
                                   else
                                   {
                                       RequiresRescore = false;
                                   }
                               });
        }

        /// <summary>
        /// Example: a FinalExpirationDateUTC one hour ago gives IsFinalExpired true and
        /// StepComplete false, while one an hour ahead gives false and StepComplete true. Because
        /// of &lt;=, a time equal to now counts as expired.
        /// </summary>
        private void OnReceive(LoanSigningStatus response)
        {
            // A null status clears all three flags to null, which also makes StepComplete false.
            if (response is null)
            {
                IsExpired = null;
                IsFinalExpired = null;
                IsSigningComplete = null;
            }
            else
            {
                IsExpired = response.ExpirationDateUTC <= DateTime.UtcNow;
                IsFinalExpired = response.FinalExpirationDateUTC <= DateTime.UtcNow;
                IsSigningComplete = response.IsComplete;
            }

            StepComplete = InstanceProperties?.LoanId is not null && IsFinalExpired is not null && IsFinalExpired is false;

            // Listeners are notified after StepComplete is set, so they see the new flags and the
            // new completion value.
            OnPropertiesUpdated();
        }
    }

    /// <summary>
    /// Reoriginates the step's loan. The data accessor returns a new loan id, which is appended as
    /// a TransactionHeaderId attachment point on the step's instance properties. Nothing happens
    /// without a loan id, a data accessor, a user id and workflow instance properties, and no
    /// response is returned in any case.
    /// </summary>
    public class LoanTermsStepReoriginateLoanEvent : ComponentEventHandler
    {
        public uint LoanId { get; set; }

        protected override async Task<IEventResponse?> ProcessComponentEvent(
            ILifetimeScope scope,
            ILogger logger,
            uint companyId,
            UserId? userId,
            IWorkflow workflow,
            Guid? componentGuid,
            IWorkflowComponent component,
            string? ipAddress)
        {
            // Components of any other type are ignored.
            if (component is LoanTermsStep loanTermsStep)
            {
                if (loanTermsStep?.InstanceProperties?.LoanId is null
                 || loanTermsStep.DataAccessor is null
                 || userId is null)
                {
                    return default;
                }

                if (workflow.InstanceProperties is null)
                {
                    return default;
                }

                uint newLoanId = await loanTermsStep.DataAccessor.ReoriginateLoan(loanTermsStep.InstanceProperties.LoanId
                                                                                       .Value);

                // Update the loan id attachment point
                loanTermsStep.InstanceProperties.AppendAttachmentPoint(WorkflowAttachmentType.TransactionHeaderId, newLoanId);
            }
            return default;
        }
    }

    /// <summary>
    /// Copies Message onto the step's StateMessage under the same guards as the reoriginate
    /// handler; no response is returned in any case.
    /// </summary>
    public class LoanTermsStepUpdateStateMessageEvent : ComponentEventHandler
    {
        /// <summary>
        /// Defaults to empty, so an event with no Message set writes an empty string to the step.
        /// </summary>
        public string Message { get; set; } = string.Empty;

        protected override async Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope,
                                                                     ILogger         logger,
                                                                     uint            companyId,
                                                                     UserId?         userId,
                                                                     IWorkflow       workflow,
                                                                     Guid?           componentGuid,
                                                                     IWorkflowComponent component,
                                                                     string?            ipAddress)
        {
            if (component is LoanTermsStep loanTermsStep)
            {
                if (loanTermsStep?.InstanceProperties?.LoanId is null
                 || loanTermsStep.DataAccessor is null
                 || userId is null)
                {
                    return default;
                }

                if (workflow.InstanceProperties is null)
                {
                    return default;
                }

                loanTermsStep.StateMessage = Message;
            }
            return default;
        }
    }
}
