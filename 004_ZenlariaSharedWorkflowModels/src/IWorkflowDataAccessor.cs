/*
 * Persistence and service gateway a workflow uses for definition configuration, loan signing,
 * funding and reorigination, activity logs, detail records, customer spouses, attachment points,
 * call logs, custom fields, mobile money approvals, document deactivation and lookup lists. Calls
 * mix synchronous and Task-returning forms, and most identify records by uint ids.
 */
#nullable disable
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zenlaria.Shared.Workflow.Models
{
    public interface IWorkflowDataAccessor
    {
        string GetDefinitionConfiguration(uint companyId, uint definitionId);

        bool SigningStatusRemoveDeferral(uint transactionHeaderId);

        Task<LoanFundingResult> FundLoan(uint transactionHeaderId); 

        Task<uint> ReoriginateLoan(uint transactionHeaderId);

        /// <summary>
        /// Returns a uint and accepts a null componentGuid, so an entry need not name a component.
        /// </summary>
        uint AddActivityLog(
                uint workflowId,
                uint companyId,
                DateTime eventDateUTC,
                UserId userId,
                Guid? componentGuid,
                string componentName,
                ActivityCategory activityCategory,
                string description,
                string ipAddress);

        void UpdateWorkflowDetailRecords(uint companyId, UserId userId, uint workflowId, List<WorkflowQueueDetail> details);

        /// <summary>
        /// Takes userId as a bare uint here, unlike the UserId type used by AddActivityLog and
        /// UpdateWorkflowDetailRecords.
        /// </summary>
        uint AddCustomerSpouseRecord(uint companyId, uint userId, uint customerId, uint workflowId, string firstName, string lastName, string address, string city, uint stateId, string zipCode);

        void SetCustomerSpousesInactive(uint customerId);

        void SaveAttachmentPoints(uint companyId, uint workflowId, WorkflowInstanceProperties instanceProperties);

        uint CreateCustomerCallLogEntry(CustomerCallLog callLog, IEnumerable<uint> transactionHeaderIds);

        /// <summary>
        /// The signature allows a null customerId.
        /// </summary>
        void SaveCustomFieldValues(uint companyId, uint? customerId, uint userId, uint customField, string customFieldText);

        /// <summary>
        /// Lookups return string-to-string dictionaries; of the three, only GetTreatmentCodes is
        /// synchronous and company-scoped.
        /// </summary>
        Task<Dictionary<string, string>> GetExtDocumentTypes();

        Task<Dictionary<string, string>> GetStates();

        Dictionary<string, string> GetTreatmentCodes(uint companyId);

        void CompleteMobileMoneyApproval(uint companyId, uint mobileMoneyapprovalId);
        Task<bool> DeactivateDocumentsByRecord(string componentId);
    }
}
