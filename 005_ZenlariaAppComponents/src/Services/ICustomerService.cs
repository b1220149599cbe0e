/*
 * Declares the asynchronous contract for reading and changing one customer's records: profile,
 * loans, addresses, banks, cards, phones, employers, vehicles, IDs, expenses, appointments, credit
 * reports and searches. Most getters take no customer id and only a forceRefresh flag, so the
 * customer they read comes from state held by the implementing service. SetCustomerData is the
 * member here that receives that id. Other members, such as SaveCard, SaveExpense,
 * GetCreditReports, GetQuotes and the autopay lookup, take companyId and customerId explicitly
 * instead. Beside the task-based members sit a parameterless event and the synchronous
 * RefreshCustomerEmployers and GetLegacyLmsUrl.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Metadata;
using System.Threading;
using System.Threading.Tasks;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Bank;
using Zenlaria.Shared.Api.Models.CardProcessing;
using Zenlaria.Shared.Api.Models.Company;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Reports;
using Zenlaria.Shared.Api.Models.Reports.Common;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Services
{
    /// <summary>
    /// Implementations must provide every member below, including both GetCustomerExpenses
    /// overloads.
    /// </summary>
    public interface ICustomerService
    {
        /// <summary>
        /// The event is a plain Action, so handlers get no arguments and must read the employer
        /// list again themselves.
        /// </summary>
        event Action CustomerEmployerUpdated;
        /// <summary>
        /// includeSystemStatuses defaults to false here, while GetStatuses requires the caller to
        /// pass it.
        /// </summary>
        Task SetCustomerData(uint customerId, bool includeSystemStatuses = false, bool forceRefresh = false);
        Task<CustomerModel> GetCustomer(bool forceRefresh = false);
        Task<uint> SaveCustomer(CustomerEdit customer);
        /// <summary>
        /// getMaskedSsn is a nullable bool defaulting to true, so callers can pass null as a third
        /// choice besides true and false.
        /// </summary>
        Task<CustomerDetails> GetCustomerDetails(bool forceRefresh = false, bool? getMaskedSsn = true, CancellationToken cancellation = default);
        Task<LoanHistory> GetLoanHistory(bool forceRefresh = false, CancellationToken cancellation = default);
        Task<FullLoanHistory[]> GetFullLoanHistory(bool forceRefresh = false, CancellationToken cancellation = default);
        Task<List<History>> GetCustomerLoans(bool forceRefresh = false);
        Task<List<CustomerAddressDetail>> GetCustomerAddresses(bool forceRefresh = false);
        Task<List<CustomerBankDetail>> GetCustomerBanks(bool forceRefresh = false);
        Task<List<CustomerCard>> GetCustomerCards(bool forceRefresh = false, CancellationToken cancellation = default);
        Task<List<CustomerPhone>> GetPhones(bool forceRefresh = false);
        Task<DateTime?> GetStoreBusinessDate(bool forceRefresh = false, CancellationToken cancellation = default);
        Task<List<OnlineUsername>> GetOnlineUsernames(bool forceRefresh = false);
        Task<CustomerDemographics> GetCustomerDemographics(bool forceRefresh = false);
        /// <summary>
        /// Unlike GetCustomerDetails, this lookup takes the customer id directly and has no
        /// forceRefresh flag.
        /// </summary>
        Task<CustomerSql> GetCustomerDetail(uint customerId);
        Task<string> GetFieldValue(FieldValueRequest fieldValueRequest);
        Task<bool?> CheckDemographicsEnabled(bool forceRefresh = false);
        Task<CustomerMilitary> GetCustomerMilitaryDetails();
        Task<List<CustomerAppointment>> GetCustomerAppointments(bool forceRefresh = false);
        Task<List<CustomerAppointment>> GetRecentCustomerAppointments(bool forceRefresh = false);
        Task<List<CommPreference>> GetCustomerCommunicationPreferences(bool forceRefresh = false);
        Task<List<CustomerCommunicationMethods>> GetCustomerCommunicationMethodsHistory();
        Task SaveCustomerCommunicationPreference(CommPreference preference);
        Task<List<EmployerDetail>> GetCustomerEmployers(bool forceRefresh = false);
        Task<List<CustomerVehicle>> GetVehicleProperty(bool forceRefresh = false);
        Task<uint> SaveVehicleProperty(CustomerVehicle customerVehicle);
        Task<List<AddlInfoDetail>> GetAdditionalInfo(bool forceRefresh = false);
        /// <summary>
        /// A call with no arguments, GetCustomerExpenses(), binds to this overload because
        /// forceRefresh has a default; the overload further down takes two uints and returns
        /// CreditExpenses instead.
        /// </summary>
        Task<List<CustomerExpense>> GetCustomerExpenses(bool forceRefresh = false);
        Task<List<CustomerTreatmentCode>> GetCustomerTreatmentCodes(bool forceRefresh = false);
        Task SaveCustomerTreatmentCode(CustomerTreatmentCode customerTreatmentCode);
        Task DeleteCustomerTreatmentCode(CustomerTreatmentCode customerTreatmentCode);
        Task<List<CustomerIdentification>> GetCustomerIds(bool forceRefresh = false);
        Task<OptionItem[]> GetCustomerIdTypes(CancellationToken cancellation = default);
        /// <summary>
        /// includeSystemStatuses has no default here, so each caller must choose it.
        /// </summary>
        Task<List<CustomerStatus>> GetStatuses(bool includeSystemStatuses, bool forceRefresh = false);
        Task EditCustomer(CustomerEdit customer);
        Task<PhoneDetail[]> GetPhoneDetailByPhoneNumber(string phoneNumber);
        Task SavePhone(CustomerPhone phone);
        /// <summary>
        /// ModifyPhone returns the resulting CustomerPhone, while SavePhone above returns nothing.
        /// </summary>
        Task<CustomerPhone> ModifyPhone(CustomerPhone phone);
        Task<CustomerDetails> GetCustomerDetailsByReferrer(string referrerId, bool forceRefresh = false);
        Task<List<ZenlariaTimezone>> GetTimezones(bool forceRefresh = false);
        Task SaveAddress(CustomerAddressDetail address);
        Task<List<CompanyPay>> GetPayFrequencies(bool forceRefresh = false);
        /// <summary>
        /// The pay date is a DateOnly, so no time of day takes part in the match.
        /// </summary>
        Task<bool> GetDateMatchesPayFrequency(uint payFrequencyId, DateOnly payDate, CancellationToken cancellationToken = default);
        Task<uint> SaveEmployer(EmployerDetail employer);
        /// <summary>
        /// This is the one synchronous method in the interface that returns nothing, so callers
        /// cannot await its work.
        /// </summary>
        void RefreshCustomerEmployers();
        Task DeletePhone(CustomerPhone phone);
        Task DeleteVehicleProp(CustomerVehicle customerVehicle);
        Task<CustomerBankAddress> GetBankAddress(CustomerBankDetail bankDetail);
        /// <summary>
        /// forceSave defaults to false here but has no default on SaveBankCombined.
        /// </summary>
        Task<SaveBankResult> SaveBank(CustomerBankDetail bank, bool forceSave = false);
        Task SaveBankAddress(CustomerBankAddress bankAddress);
        /// <summary>
        /// Takes the bank and its address in one call, where SaveBank and SaveBankAddress take them
        /// separately.
        /// </summary>
        Task<SaveBankResult> SaveBankCombined(CustomerBankDetail bank, CustomerBankAddress address, bool forceSave);
        Task<uint> SaveId(CustomerIdentification id);
        Task DeleteId(CustomerIdentification id);
        Task<Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay.OmniaPayIframeUrlResponse> GetOmniaPayIframeUrl(string providerName, string fundingName, uint customerId, bool darkMode = false);
        Task<uint> SaveCard(CustomerCardRequest card, uint customerId, uint companyId);
        Task<uint> TokenizeFinixCard(string tokenId, uint customerId, uint companyId);
        Task SaveAdditionalInfo(AddlInfoDetail addlInfo, bool isExtended = false);
        Task DeleteAddlInfo(AddlInfoDetail phone);
        Task<string> GetCardHeaderSignature(Zenlaria.Shared.Api.Models.Card.Payliance.CardHeaderSignatureRequest signatureRequest);
        Task LoadPaylianceListener(Zenlaria.Shared.Api.Models.Card.Payliance.Config config);
        Task<uint> SaveExpense(CustomerExpense expense, uint customerId, uint companyId);
        Task DeleteExpense(CustomerExpense expense, uint customerId, uint companyId);
        string GetLegacyLmsUrl();
        Task<List<CustomerAppointment>> GetCustomerAppointmentsHistory(uint customerId);
        Task<IEnumerable<CustomerSpouse>> GetCustomerSpouses(CancellationToken cancellation = default);
        /// <summary>
        /// The noSsn flag is passed alongside the ssn string, so the implementation gets both.
        /// </summary>
        Task<List<DuplicateSsn>> CheckDuplicateSsn(uint companyId, uint storeId, string ssn, bool noSsn);
        /// <summary>
        /// vId is nullable, so a check can be made without a vehicle id.
        /// </summary>
        Task<List<CustomerVehicle>> CheckDuplicateVin(string vinNo, uint? vId);
        Task<List<VehicleLoanStatusModel>> GetVehicleDetailsById(uint vId);
        Task<List<CustomerAddressDetail>> GetMatchingCustomerAddresses(CustomerAddressDetail customerAddress);
        Task<CreditReportResponse> GetCreditReports(uint companyId, uint customerId, uint storeId, CreditReportType reportType, bool isAutoPull);
        Task<CreditReport> GetCreditReport(uint companyId, uint customerId, uint creditReportId, int reportType);
        Task<bool> SaveCustomerLoanToLegal(uint hdrid, bool allowRefi);
        Task<bool> SaveCustomerLoanFromLegal(uint hdrid, bool allowRefi);
        /// <summary>
        /// Overload of GetCustomerExpenses keyed by company and customer ids; it returns
        /// CreditExpenses rather than a list of CustomerExpense.
        /// </summary>
        Task<CreditExpenses> GetCustomerExpenses(uint companyId, uint customerId);
        Task<List<LoanAutopay>> GetCustomerLoanAutopayDetails(uint companyId, uint customerId);
        Task<string> EncodeString(string searchQs, CancellationToken cancellation = default);
        Task<IEnumerable<Quote>> GetQuotes(uint companyId, uint customerId);
        Task<List<CustomerSearchResult>> CustomerSearch(CustomerSearchRequest searchFilter);
        /// <summary>
        /// skip and take are plain ints with no range in the signature; searchGuid is optional and
        /// defaults to null.
        /// </summary>
        Task<SearchResults> FuzzySearch(string query, int skip, int take, Guid? searchGuid = null);
        Task<SearchResults> Search(CustomerSearchCriteria searchCriteria, Guid? searchGuid = null);
        /// <summary>
        /// forceRefresh has no default here, unlike the other cached-style getters.
        /// </summary>
        Task<IEnumerable<Conductor>> GetConductors(bool forceRefresh);
        Task SaveConductor(Conductor conductor);
        Task DeleteConductor(Conductor conductor);
        Task<IEnumerable<CustomerModel>> GetAssociatedBusinesses(bool forceRefresh = false);
    }
}
