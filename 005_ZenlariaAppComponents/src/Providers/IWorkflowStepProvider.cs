/*
 * Declares step-specific operations for component workflow steps. Most Update methods take a step
 * object and an IProcessEventService and return void, so callers cannot await them. A few calls
 * are asynchronous, such as removing a loan signing deferral, Belize verification, reoriginating a
 * loan and updating a pay stub date.
 */
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Providers
{
    /// <summary>
    /// Interface for workflowstep specific provider class
    /// </summary>
    public interface IWorkflowStepProvider
    {
        /// <summary>
        /// Identifies the step by workflow id and component Guid instead of by a step object, and
        /// returns the resulting IWorkflow.
        /// </summary>
        Task<IWorkflow> LoanSigningStatusStep_RemoveDeferral(uint workflowId, Guid componentId);
        void UpdateDocumentVerificationStepProperties(DocumentVerificationStep step, IProcessEventService eventService);

        void UpdateOFACStepProperties(OFACVerificationStep step, IProcessEventService eventService);

        void UpdateEmploymentAndIncomeVerificationStepProperties(EmploymentAndIncomeVerificationStep step, IProcessEventService eventService);

        /// <summary>
        /// Keyed by customer id rather than by a step, and returns a bool.
        /// </summary>
        Task<bool> UpdatePrimaryEmployerLastPayStubDate(uint customerId, DateTime date);

        /// <summary>
        /// Runs the specific methods for VerifyCustomerContactStep UIcomponentWorkflow step.
        /// </summary>
        void UpdateCustomerContactVerificationStepProperties(VerifyCustomerContactStep step, IProcessEventService eventService);

        void UpdateBelizeIdentificationStep(BelizeIdentificationStep step, IProcessEventService eventService);

        void UpdateGenericInputStepProperties(GenericDataInputStep step, IProcessEventService eventService);

        Task<WorkflowStepBelizeVerificationResponse> BelizeVerification(BelizeIdentificationStep step);
        void UpdateMLAVerificationStep(MLAVerificationStep step, IProcessEventService eventService);
        /// <summary>
        /// Besides the step, takes a dictionary of int keys mapped to bool values that describes
        /// the items to change.
        /// </summary>
        void UpdateMultiChecklistStepProperties(MultiChecklistStep step, IDictionary<int, bool> itemsToChange, IProcessEventService eventService);
        /// <summary>
        /// saveToCustomer defaults to false, so callers must pass true explicitly to get that
        /// behaviour.
        /// </summary>
        void UpdateSpousalConsentStep(SpousalConsentStep step, IProcessEventService eventService, bool saveToCustomer = false);

        void UpdateBankVerificationStep(BankVerificationStep step, IProcessEventService eventService);

        Task LoanTermsStepReoriginateLoan(LoanTermsStep step, IProcessEventService eventService);

        /// <summary>
        /// Takes the message as a separate string alongside the step and the event service.
        /// </summary>
        Task LoanTermStepUpdateStateMessage(LoanTermsStep step, IProcessEventService eventService, string Message);   

        void UpdatePhoneNumberVerificationStepProperties(PhoneNumberVerificationStep step, IProcessEventService eventService);

        void UpdateCreditReportReviewStepProperties(CreditReportReviewStep step, IProcessEventService eventService);
    }
}
