/*
 * Declares sending workflow events through three Send overloads, one per event type; the generic
 * overload accepts verification data of any type.
 */
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using LoanSelectionStep = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.LoanSelectionStep;
using DataVerification = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

namespace Zenlaria.App.Components.Providers
{
    public interface IWorkflowMessageSender
    {
        Task Send(AnswerCheckList ev);
        Task Send(LoanSelectionStep.LoansSelected ev);
        Task Send<TVerificationData>(DataVerification.Verify<TVerificationData> ev);
    }
}
