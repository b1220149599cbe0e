/*
 * Declares the main customer data-access contract. It covers profile lookups by id, SSN, email,
 * phone, referral id or mobile profile, as well as profile edits, expenses, loan history,
 * appointments, communication options and search. Synchronous and Task-based methods sit side by
 * side. A few methods reach a loan by hdrId or take a legacy API URL and token instead of a
 * company id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.Database.Repository
{
    // Inside the namespace, so the table models win over the API models of the same name.
    using Zenlaria.Database.Model;
    public interface ICustomerRepository
    {
        Customer GetByMobileProfileId(uint companyId, uint mobileProfileId);
        Task<string> GetCustomerName(uint companyId, uint customerId);
        /// <summary>
        /// Returns an array, so more than one customer can come back for one SSN, and the email and
        /// phone lookups below follow the same pattern.
        /// </summary>
        Customer[] GetBySSN(uint companyId, string ssn);
        Customer[] GetByEmailAddress(uint companyId, string emailAddress);
        Customer[] GetByPhoneNumber(uint companyId, string phoneNumber);
        Customer Get(uint companyId, uint customerId);
        /// <summary>
        /// Takes the SSN, email and phone together in one asynchronous call and returns the matches
        /// as an array.
        /// </summary>
        Task<Customer[]> GetMatching(uint companyId, string ssn, string emailAddress, string phoneNumber);
        /// <summary>
        /// Save takes the table Customer model with company and store ids, while AddCustomer takes
        /// the API CustomerEdit model, and both return a uint.
        /// </summary>
        uint Save(uint companyId, uint userId, uint storeId, Customer customer, StoreListView storeView);
        List<CustomerExpense> GetExpenses(uint companyId, uint customerId, bool activeExpenseTypesOnly);
        /// <summary>
        /// Mind the argument order: customerId comes before companyId here, the reverse of most
        /// methods in this interface.
        /// </summary>
        CustomerExpense GetTotalMonthlyExpenses(uint customerId, uint companyId);
        uint AddCustomer(Shared.Api.Models.Customer.CustomerEdit customer, uint userId, StoreListView storeView);
        uint SaveTotalMontlyExpenses(uint companyId, uint customerId, decimal amount, uint userId);
        Customer GetCustomerByReferralId(uint companyId, string referralId);
        FullLoanHistory[] GetFullLoanHistory(uint companyId, uint customerId);
        /// <summary>
        /// Needs the store business date as well as the customer, unlike the other loan history
        /// reads.
        /// </summary>
        LoanHistoryStatistics GetLoanHistoryStatistics(uint companyId, uint customerId, DateTime storeBusinessDate);
        LoanHistorySummary GetLoanHistorySummary(uint companyId, uint customerId);
        /// <summary>
        /// outstandingFlag is a short, not a bool.
        /// </summary>
        List<History> History_GetLoans(uint companyId, uint customerId, short outstandingFlag);
        int GetLoanPrevCount(uint companyId, uint customerId);
        string GetLoanPmtProfile(uint companyId, uint customerId);
        List<CustomerUsernames> GetOnlineUsernames(uint companyId, uint customerId);
        List<CustomerUsernames> GetEditableUsernames(uint companyId, uint customerId);
        CustomerDetails GetCustomerDetails(uint companyId, uint customerId);
        CustomerSqlModel GetCustomerDetail(uint companyId, uint customerId);
        CustomerMilitary GetCustomerMilitaryDetails(uint companyId, uint customerId);
        List<CustomerAppointment> GetCustomerAppointments(uint companyId, uint customerId);
        List<CustomerAppointment> GetCustomerCompactAppointments(uint companyId, uint customerId);
        List<CustomerAppointment> GetRecentCustomerAppointments(uint companyId, uint customerId);
        /// <summary>
        /// The explicit Model prefix names the table model type of this name directly.
        /// </summary>
        Model.CustomerCommunicationMethods[] GetCustomerCommunicationMethods(uint companyId, uint customerId);
        uint SaveCustomerCommunicationMethod(uint userId, CustomerCommOpts customerCommOpts);
        Model.CustomerCommunicationMethods[] GetCustomerCommunicationMethodsHistory(uint companyId, uint customerId);
        CustomerTreatmentCode[] GetCustomerTreatmentCodes(uint companyId, uint customerId);
        /// <summary>
        /// Takes no company id, only the includeSystemStauses flag.
        /// </summary>
        List<CustomerStatusModel> GetStatusList(bool includeSystemStauses);
        bool EditCustomer(Shared.Api.Models.Customer.CustomerEdit customer, uint userId, StoreListView storeView);
        bool EditOnlineUsername(Shared.Api.Models.Customer.CustomerEdit customer);
        CustomerDetails GetCustomerDetailsByReferrer(uint companyId, string referrerId);
        /// <summary>
        /// Takes a StatusFlag filter along with the company id.
        /// </summary>
        List<CompanyPay> GetPayFrequencies(uint companyId, StatusFlag status);
        /// <summary>
        /// SaveExpense takes customerId before companyId, while DeleteExpense takes companyId first
        /// and the whole expense model.
        /// </summary>
        uint SaveExpense(CustomerExpense expense, uint customerId, uint companyId, uint userId);
        uint DeleteExpense(uint companyId, uint userId, CustomerExpense expense);

        /// <summary>
        /// Takes the full store hierarchy plus corpId, a noSsn flag, the SSN and a string
        /// ssnSearchScopeFlag.
        /// </summary>
        List<DuplicateSsn> CheckDuplicateSsn(uint companyId, uint zoneId, uint divisionId, uint regionId, uint districtId, uint storeId, int corpId, bool noSsn, string ssn, string ssnSearchScopeFlag);
        /// <summary>
        /// Both legal-status calls take a loan hdrId, an allowRefi flag and a legacy API URL and
        /// token instead of a company id, and report the outcome as a bool.
        /// </summary>
        Task<bool> PutCustomerLoanToLegalStatus(uint hdrId, bool allowRefi, string legacyApiUrl, string legacyApiToken);

        Task<bool> PutCustomerLoanFromLegalStatus(uint hdrId, bool allowRefi, string legacyApiUrl,
            string legacyApiToken);

        /// <summary>
        /// Gets the active auto-pay detail by customer ID.
        /// </summary>
        /// <param name="companyId">Owner company of the customer.</param>
        /// <param name="customerId">Customer identifier to retrieve auto-pay data for.</param>
        Task<List<LoanAutopay>> GetActiveAutoPayDetailByCustomerId(uint companyId, uint customerId);

        /// <summary>
        /// Method to deactivate a document related to requested documents workflow item in componentwf
        /// </summary>
        Task<bool> DeactivateDocumentsTiedToWorkflow(uint workflowId);

        /// <summary>
        /// Method to deactivate a document by component id in componentwf
        /// </summary>
        Task<bool> DeactivateDocumentsById(string componentId);

        /// <summary>
        /// Asynchronous method to perform customer search.
        /// </summary>
        Task<List<CustomerSearchResult>> CustomerSearch(uint companyId, uint zoneId, uint divisionId, uint regionId,
            uint districtId, uint? corporationId, uint storeId,
            CustomerSearchRequest customerSearchRequest);

        /// <summary>
        /// Asynchrounous call to save or retrieve id of customer photo.
        /// </summary>
        Task<uint> SaveCustomerPhoto(uint companyId, uint userId, uint customerId, string fullFile, bool isObjStore);
        /// <summary>
        /// Returns only a yes-or-no answer, not the cards themselves.
        /// </summary>
        Task<bool> CustomerHasCards(uint companyId, uint customerId);
        /// <summary>
        /// Get's the public Loan ID from the hdrId
        /// </summary>
        Task<string> GetPublicLoanId(uint hdrId);
    }
}
