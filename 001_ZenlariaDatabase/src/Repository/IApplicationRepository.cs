/*
 * Declares the data-access contract for loan application records. Synchronous calls that return
 * Application models sit beside Task-based calls that return single values. A record is found by
 * its numeric id, a Guid public key, a workflow id or a customer id, and every method also takes a
 * company id.
 */
using System;
using System.Threading.Tasks;
using Zenlaria.Database.Model;
using Zenlaria.Lms.Api.Enumeration.LoanApplication;

namespace Zenlaria.Database.Repository
{
    public interface IApplicationRepository
    {
        Application CreateNew(uint companyId, uint storeId, uint loanApplicationConfigurationId, uint applicationSourceId, ApplicationIntent applicationIntentType, ApplicationDataVersion version, string jsonData);
        /// <summary>
        /// Has the same parameter list as CreateNew, so the choice between the two record kinds is
        /// made by which method is called, not by an argument.
        /// </summary>
        Application CreateNewPreQualification(uint companyId, uint storeId, uint loanApplicationConfigurationId, uint applicationSourceId, ApplicationIntent applicationIntentType, ApplicationDataVersion version, string jsonData);
        Application Get(uint companyId, uint applicationId);
        Application GetByPublicKey(uint companyId, Guid publicKey);
        Application[] GetActiveByCustomerId(uint companyId, uint customerId);
        Application[] GetNonTerminalByCustomerId(uint companyId, uint customerId);
        Application[] GetByCustomerId(uint companyId, uint customerId);
        Guid[] GetApplicationsPublicKeyByCustomerIdAndStatus(uint companyId, uint customerId, ApplicationStatus applicationStatus);
        Application GetApplicationByWorkflowId(uint companyId, uint workflowId);
        Application UpdateJson(uint companyId, uint applicationId, string jsonData);
        Application UpdateJsonAndVersion(uint companyId, uint applicationId, string jsonData, ApplicationDataVersion version);
        Application UpdateStatus(uint companyId, uint applicationId, ApplicationStatus status);
        Application UpdateStore(uint companyId, uint applicationId, uint storeId);
        Application UpdateState(uint companyId, uint applicationId, uint stateId);
        /// <summary>
        /// Unlike the other methods, this one takes the application public key as a string rather
        /// than a Guid and returns a bool instead of an Application.
        /// </summary>
        bool SavePreviousLoanId(uint companyId, uint loanId, string applicationPublicKey);
        /// <summary>
        /// Despite the parameter name applicationId, this is a Guid, so it expects the public key
        /// rather than the numeric id that Get uses.
        /// </summary>
        Task<uint> GetApplicationVersion(uint companyId, Guid applicationId);
        Task<ApplicationStatus> GetApplicationStatus(uint companyId, Guid applicationId);
        /// <summary>
        /// These return uint?, so a caller must handle a null result as well as an id.
        /// </summary>
        Task<uint?> GetApplicationCustomerId(uint companyId, Guid applicationPublicKey);
        Task<uint?> GetApplicationCoborrowerCustomerId(uint companyId, Guid applicationPublicKey);

        Task<Guid?> GetLatestApplicationPublicKey(uint companyId, uint customerId);
    }
}
