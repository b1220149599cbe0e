/*
 * Holds one customer's data in memory for the LMS app and passes other customer operations through
 * to providers. SetCustomerData fixes the current customer id and fills most caches from a single
 * GetInitialData call. The cached Get methods then return the stored field and go to a provider
 * only when that field is empty or forceRefresh is set; the customer-specific ones use the stored
 * CustomerId. Most remaining methods take their ids as arguments, cache nothing, and forward to
 * CustomerProvider, the system, workflow or Plaid providers, or JavaScript interop. Save and
 * delete calls here leave the caches as they are, so callers ask again with forceRefresh to see a
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Providers;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.CompanyTypes;
using Zenlaria.Shared.Api.Models.Bank;
using Zenlaria.Shared.Api.Models.CardProcessing;
using Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;
using Zenlaria.Shared.Api.Models.Configuration;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.PhoneVerficationResponseModel;
using Zenlaria.Shared.Api.Models.Reports;
using Zenlaria.Shared.Api.Models.SendEmail;
using Zenlaria.Shared.Api.Models.SendText;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.App.Lms.Services;

/// <summary>
/// One instance holds a single current customer at a time. Only SetCustomerData switches customers,
/// and a switch clears every cache, including option lists that are not customer-specific.
/// </summary>
public class CustomerService : Components.Services.ICustomerService
{
    /// <summary>
    /// Supplies option lists, state lists and custom field values, none of which come through
    /// CustomerProvider.
    /// </summary>
    private readonly ISystemProvider _systemProvider;
    /// <summary>
    /// Source of almost every customer read and write. The cached getters call it with the stored
    /// CustomerId.
    /// </summary>
    private readonly CustomerProvider _provider;
    /// <summary>
    /// JavaScript interop, used here only to attach the Payliance iframe listener.
    /// </summary>
    private readonly AppJavascript _appJavascript;
    /// <summary>
    /// Used only by GetCustomerSpouses to turn spouse workflow ids into loan ids.
    /// </summary>
    private readonly IWorkflowProvider _workflowProvider;
    /// <summary>
    /// Its BaseUri becomes the only referer URL sent with OmniaPay iframe requests.
    /// </summary>
    private readonly Microsoft.AspNetCore.Components.NavigationManager _navigation;
    private readonly Components.Providers.IBankProvider _bankProvider;
    /// <summary>
    /// Handles the Plaid passcode and bank-configuration-token checks. The Plaid link texts and
    /// emails go through CustomerProvider instead.
    /// </summary>
    private readonly IPlaidProvider _plaidProvider;

    public CustomerService(ISystemProvider systemProvider, CustomerProvider customerProvider, AppJavascript appJavascript,
        IWorkflowProvider workflowProvider, Microsoft.AspNetCore.Components.NavigationManager navigationManager,
        Components.Providers.IBankProvider bankProvider, IPlaidProvider plaidProvider)
    {
        // The system and customer providers are stored as given, without the null checks applied
        // to the other five dependencies.
        _systemProvider = systemProvider;
        _provider = customerProvider;
        _appJavascript = appJavascript ?? throw new ArgumentNullException(nameof(appJavascript));
        _workflowProvider = workflowProvider ?? throw new ArgumentNullException(nameof(workflowProvider));
        _navigation = navigationManager ?? throw new ArgumentNullException(nameof(navigationManager));
        _bankProvider = bankProvider ?? throw new ArgumentNullException(nameof(bankProvider));
        _plaidProvider = plaidProvider ?? throw new ArgumentNullException(nameof(plaidProvider));
    }

    #region Events

    /// <summary>
    /// Raised only by RefreshCustomerEmployers. The service does not reload employers itself when
    /// it fires.
    /// </summary>
    public event Action? CustomerEmployerUpdated;
    /// <summary>
    /// Raised only by NotifyOnNoteAdded, with this service as sender and an empty EventArgs.
    /// </summary>
    public event EventHandler<EventArgs>? OnNoteAdded;

    public void NotifyOnNoteAdded()
    {
        OnNoteAdded?.Invoke(this, new EventArgs());
    }

    #endregion

    #region Properties

    /// <summary>
    /// Zero until SetCustomerData runs. GetCustomer treats 0 as no customer selected and skips its
    /// fetch, while the other cached getters pass the value to the provider unchanged.
    /// </summary>
    private uint CustomerId { get; set; }

    /// <summary>
    /// Customer and CustomerDetails come from separate provider calls. GetLoanHistory and
    /// GetStoreBusinessDate read StoreId from Customer, and GetCustomerDemographics reads eye color
    /// and race from CustomerDetails.
    /// </summary>
    private CustomerModel? Customer { get; set; }

    private CustomerDetails? CustomerDetails { get; set; }

    /// <summary>
    /// Unlike the other caches, this one is also tied to a referral id.
    /// GetCustomerDetailsByReferrer refetches when the cached ReferralId differs from the one asked
    /// for.
    /// </summary>
    private CustomerDetails? ReferredCustomer { get; set; }

    private List<CustomerAddressDetail>? Addresses { get; set; }

    private List<CustomerBankDetail>? Banks { get; set; }

    private List<CustomerCard>? Cards { get; set; }

    private List<CustomerPhone>? Phones { get; set; }

    private OptionItem[]? CustomerIdTypes { get; set; }

    private LoanHistory? LoanHistory { get; set; }

    private FullLoanHistory[]? FullLoanHistory { get; set; }

    private List<History>? Loans { get; set; }

    /// <summary>
    /// Business date of the customer's store, not of the customer. It is fetched with
    /// Customer?.StoreId.
    /// </summary>
    private DateTime? StoreBusDate { get; set; }

    private List<OnlineUsername>? OnlineUsernames { get; set; }

    private CustomerDemographics? Demographics { get; set; }

    private List<CustomerAppointment>? Appointments { get; set; }

    private List<CustomerAppointment>? RecentAppointments { get; set; }

    private List<CommPreference>? CommunicationPreferences { get; set; }

    private List<CustomerVehicle>? VehicleProps { get; set; }

    private List<EmployerDetail>? Employers { get; set; }

    private List<CustomerExpense>? Expenses { get; set; }

    private List<CustomerTreatmentCode>? TreatmentCodes { get; set; }

    private List<AddlInfoDetail>? AdditionalInformation { get; set; }

    private List<CustomerIdentification>? CustomerIdentification { get; set; }

    private List<CustomerStatus>? CustomerStatuses { get; set; }

    /// <summary>
    /// Records which includeSystemStatuses flag the cached CustomerStatuses were loaded with. This
    /// lets GetStatuses tell a usable cache from a list of the wrong kind.
    /// </summary>
    private bool CustomerStatusesIncludeSystem { get; set; }

    private List<ZenlariaTimezone>? Timezones { get; set; }

    private List<CompanyPay>? PayFrequencies { get; set; }

    /// <summary>
    /// Nullable, so null means not yet asked. CheckDemographicsEnabled tests HasValue instead of
    /// checking a list for null.
    /// </summary>
    private bool? DemographicsEnabled { get; set; }

    /// <summary>
    /// Filled only by SetCustomerData. GetCustomerSpouses decorates these same objects in place
    /// instead of fetching them.
    /// </summary>
    private IEnumerable<CustomerSpouse>? CustomerSpouses { get; set; }

    private IEnumerable<Conductor>? Conductors { get; set; }

    private IEnumerable<CustomerModel>? AssociatedBussinesses { get; set; }

    /// <summary>
    /// Holds values for every category and record of the customer. GetCustomFieldValues filters
    /// this one list on each call rather than caching per category.
    /// </summary>
    private IEnumerable<CustomFieldValueDataModel>? CustomFieldValues { get; set; }

    /// <summary>
    /// Assigned only by SetCustomerData. No other method here refetches it.
    /// </summary>
    private IEnumerable<CustomFieldDefinedValueModel>? CustomFieldDefinedValues { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// Reloads only when the customer changes or a refresh is forced, so repeated calls for the
    /// same id cost nothing. Every cache is nulled before the await, which means a caller reading
    /// during the load sees no data rather than the previous customer's data. FullLoanHistory is
    /// part of this reset but not of the initial load, so it is fetched on its first request.
    /// </summary>
    public async Task SetCustomerData(uint customerId, bool includeSystemStatuses = false, bool forceRefresh = false)
    {
        // The same id without forceRefresh returns at once, even if includeSystemStatuses differs
        // from the earlier call. GetStatuses handles that mismatch on its own.
        if (CustomerId != customerId || forceRefresh)
        {
            CustomerId = customerId;
            Customer = null;
            CustomerDetails = null;
            ReferredCustomer = null;
            Addresses = null;
            Banks = null;
            Cards = null;
            Phones = null;
            CustomerIdTypes = null;
            LoanHistory = null;
            FullLoanHistory = null;
            Loans = null;
            StoreBusDate = null;
            OnlineUsernames = null;
            Demographics = null;
            Appointments = null;
            RecentAppointments = null;
            CommunicationPreferences = null;
            VehicleProps = null;
            Employers = null;
            Expenses = null;
            TreatmentCodes = null;
            AdditionalInformation = null;
            CustomerIdentification = null;
            CustomerStatuses = null;
            Timezones = null;
            PayFrequencies = null;
            DemographicsEnabled = null;
            CustomerSpouses = null;
            Conductors = null;
            AssociatedBussinesses = null;
            CustomFieldValues = null;
            CustomFieldDefinedValues = null;

            // A single round trip fills every cache below. If it throws, the fields stay null from
            // the reset while CustomerId already holds the new id, so later getters fetch one by
            // one for the new customer.
            var data = await _provider.GetInitialData(customerId, includeSystemStatuses);
            Customer = data.Customer;
            CustomerDetails = data.CustomerDetails;
            ReferredCustomer = data.ReferredCustomer;
            Addresses = data.Addresses;
            Banks = data.Banks;
            Cards = data.Cards;
            Phones = data.Phones;
            CustomerIdTypes = data.CustomerIdTypes;
            LoanHistory = data.LoanHistory;
            Loans = data.Loans;
            StoreBusDate = data.StoreBusDate;
            OnlineUsernames = data.OnlineUsernames;
            Demographics = data.Demographics;
            Appointments = data.Appointments;
            RecentAppointments = data.RecentAppointments;
            CommunicationPreferences = data.CommunicationPreferences;
            VehicleProps = data.VehicleProps;
            Employers = data.Employers;
            Expenses = data.Expenses;
            TreatmentCodes = data.TreatmentCodes;
            AdditionalInformation = data.AdditionalInformation;
            CustomerIdentification = data.CustomerIdentification;
            CustomerStatuses = data.CustomerStatuses;
            // Stored next to the list, so a later GetStatuses call with the other flag reloads
            // instead of returning this list.
            CustomerStatusesIncludeSystem = includeSystemStatuses;
            Timezones = data.Timezones;
            PayFrequencies = data.PayFrequencies;
            DemographicsEnabled = data.DemographicsEnabled;
            CustomerSpouses = data.CustomerSpouses;
            Conductors = data.Conductors;
            // The initial data calls this list ConductorAssociatedBusinesses.
            // GetAssociatedBusinesses refetches it under the provider's GetAssociatedBusinesses.
            AssociatedBussinesses = data.ConductorAssociatedBusinesses;
            CustomFieldValues = data.CustomFields;
            CustomFieldDefinedValues = data.CustomFieldDefinedValues;
        }
    }

    /// <summary>
    /// Option list from the system provider, not tied to the customer. It is still cleared on every
    /// customer switch and refetched here on next use. The token is only used when a fetch happens.
    /// </summary>
    public async Task<OptionItem[]?> GetCustomerIdTypes(CancellationToken cancellation = default)
    {
        if (CustomerIdTypes == null)
        {
            CustomerIdTypes = await _systemProvider.GetOptionItems(OptionClass.CustomerIdTypes, cancellation);
        }

        return CustomerIdTypes;
    }

    public async Task<CustomerModel?> GetCustomer(bool forceRefresh = false)
    {
        // forceRefresh only has an effect once a customer id is set. With CustomerId 0 the method
        // returns the cached value, which is null after construction.
        if (Customer == null || forceRefresh)
        {
            if (CustomerId != 0)
            {
                Customer = await _provider.GetCustomerProfile(CustomerId);
            }
        }

        return Customer;
    }

    public async Task<CustomerDetails?> GetCustomerDetails(bool forceRefresh = false, bool? getMaskedSsn = true,
        CancellationToken cancellation = default)
    {
        // getMaskedSsn only matters when a fetch happens. A cached result from a masked call is
        // returned unchanged to a later call asking for an unmasked one, unless forceRefresh is
        // true.
        if (CustomerDetails == null || forceRefresh)
        {
            CustomerDetails = await _provider.GetCustomerDetails(CustomerId, getMaskedSsn, cancellation);
        }

        return CustomerDetails;
    }

    public async Task<LoanHistory?> GetLoanHistory(bool forceRefresh = false,
        CancellationToken cancellation = default)
    {
        if (LoanHistory == null || forceRefresh)
        {
            // StoreId comes from the cached Customer, which this method does not load. If Customer
            // is null, the provider receives a null store id.
            var data = await _provider.GetLoanHistory(CustomerId, Customer?.StoreId, cancellation);
            LoanHistory = data;
        }

        return LoanHistory;
    }

    public async Task<FullLoanHistory[]?> GetFullLoanHistory(bool forceRefresh = false,
        CancellationToken cancellation = default)
    {
        if (FullLoanHistory == null || forceRefresh)
        {
            FullLoanHistory = await _provider.GetFullLoanHistory(CustomerId, cancellation);
        }

        return FullLoanHistory;
    }

    public async Task<List<History>?> GetCustomerLoans(bool forceRefresh = false)
    {
        if (Loans == null || forceRefresh)
        {
            Loans = await _provider.GetCustomerLoans(CustomerId);
        }

        return Loans;
    }

    public async Task<List<CustomerAddressDetail>?> GetCustomerAddresses(bool forceRefresh = false)
    {
        if (Addresses == null || forceRefresh)
        {
            Addresses = await _provider.GetCustomerAddresses(CustomerId);
        }

        return Addresses;
    }

    /// <summary>
    /// Not cached and not scoped to the current customer. It searches by the address fields passed
    /// in.
    /// </summary>
    public async Task<List<CustomerAddressDetail>?> GetMatchingCustomerAddresses(CustomerAddressDetail customerAddress)
    {
        return await _provider.GetMatchingAddresses(customerAddress);
    }

    public async Task<List<CustomerBankDetail>?> GetCustomerBanks(bool forceRefresh = false)
    {
        if (Banks == null || forceRefresh)
        {
            Banks = await _provider.GetCustomerBanks(CustomerId);
        }

        return Banks;
    }

    public async Task<List<CustomerCard>?> GetCustomerCards(bool forceRefresh = false,
        CancellationToken cancellation = default)
    {
        if (Cards == null || forceRefresh)
        {
            Cards = await _provider.GetCustomerCards(CustomerId, cancellation);
        }

        return Cards;
    }

    public async Task<List<CustomerPhone>?> GetPhones(bool forceRefresh = false)
    {
        if (Phones == null || forceRefresh)
        {
            Phones = await _provider.GetCustomerPhones(CustomerId);
        }

        return Phones;
    }

    public async Task<DateTime?> GetStoreBusinessDate(bool forceRefresh = false, CancellationToken cancellation = default)
    {
        if (StoreBusDate == null || forceRefresh)
        {
            // Tied to the store of the cached Customer rather than to CustomerId. A null Customer
            // sends a null store id.
            var busDate = await _provider.GetStoreBusinessDate(Customer?.StoreId, cancellation);
            StoreBusDate = busDate;
        }

        return StoreBusDate;
    }

    public async Task<List<OnlineUsername>?> GetOnlineUsernames(bool forceRefresh = false)
    {
        if (OnlineUsernames == null || forceRefresh)
        {
            OnlineUsernames = await _provider.GetOnlineUsernames(CustomerId);
        }

        return OnlineUsernames;
    }

    public async Task<CustomerDemographics?> GetCustomerDemographics(bool forceRefresh = false)
    {
        if ((Demographics == null || forceRefresh))
        {
            // Reads CustomerDetails from the cache without loading it. When SetCustomerData was
            // skipped, call GetCustomerDetails first.
            if (CustomerDetails?.EyeColor != null && CustomerDetails?.Race != null)
            {
                // Both codes go through Convert.ToInt32, so the provider always receives them as
                // int.
                Demographics = await _provider.GetCustomerDemographics(
                    System.Convert.ToInt32(CustomerDetails?.EyeColor),
                    System.Convert.ToInt32(CustomerDetails?.Race));
            }
            else
            {
                // An empty model is cached when either code is missing. Later calls return it
                // without retrying until forceRefresh is passed, even if details with both codes
                // have since been loaded.
                Demographics = new CustomerDemographics();
            }
        }

        return Demographics;
    }

    /// <summary>
    /// Takes its own customer id and caches nothing, so it can read any customer without changing
    /// the current one.
    /// </summary>
    public async Task<CustomerSql?> GetCustomerDetail(uint customerId)
    {
        return await _provider.GetCustomerDetail(customerId);
    }

    public async Task<string?> GetFieldValue(FieldValueRequest fieldValueRequest)
    {
        return await _provider.GetFieldValue(fieldValueRequest);
    }

    public async Task<bool?> CheckDemographicsEnabled(bool forceRefresh = false)
    {
        if (!DemographicsEnabled.HasValue || forceRefresh)
        {
            // The provider's answer becomes a bool through Convert.ToBoolean before caching. Once
            // HasValue is true, the stored flag is returned until forceRefresh.
            var data = await _provider.DemographicsEnabled();
            DemographicsEnabled = System.Convert.ToBoolean(data);
        }

        return DemographicsEnabled;
    }

    public async Task<CustomerMilitary?> GetCustomerMilitaryDetails()
    {
        // Fetched fresh on every call for the stored CustomerId, because no cache field exists for
        // military details.
        return await _provider.GetCustomerMilitaryDetails(CustomerId);
    }

    public async Task<List<CustomerAppointment>?> GetCustomerAppointments(bool forceRefresh = false)
    {
        if (Appointments == null || forceRefresh)
        {
            Appointments = await _provider.GetCustomerAppointments(CustomerId);
        }

        return Appointments;
    }

    /// <summary>
    /// Search by filter, independent of the current customer and not cached.
    /// </summary>
    public async Task<List<CustomerSearchResult>?> CustomerSearch(Zenlaria.Shared.Api.Models.Customer.CustomerSearchRequest searchFilter)
    {
        return await _provider.CustomerSearch(searchFilter);
    }

    public async Task<List<CustomerAppointment>?> GetRecentCustomerAppointments(bool forceRefresh = false)
    {
        if (RecentAppointments == null || forceRefresh)
        {
            RecentAppointments = await _provider.GetRecentCustomerAppointments(CustomerId);
        }

        return RecentAppointments;
    }

    public async Task<List<CommPreference>?> GetCustomerCommunicationPreferences(bool forceRefresh = false)
    {
        if (CommunicationPreferences == null || forceRefresh)
        {
            CommunicationPreferences = await _provider.GetCustomerCommunicationPreferences(CustomerId);
        }

        return CommunicationPreferences;
    }

    public async Task SaveCustomerCommunicationPreference(CommPreference preference)
    {
        await _provider.SaveCustomerCommunicationPreference(preference);
    }

    public async Task<List<CustomerCommunicationMethods>?> GetCustomerCommunicationMethodsHistory()
    {
        // Fetched fresh on every call for the stored CustomerId. Saving a preference above does
        // not refresh CommunicationPreferences.
        return await _provider.GetCustomerCommunicationMethodsHistory(CustomerId);
    }

    public async Task<List<EmployerDetail>?> GetCustomerEmployers(bool forceRefresh = false)
    {
        if (Employers == null || forceRefresh)
        {
            Employers = await _provider.GetCustomerEmployers(CustomerId);
        }

        // Runs on every call, cached or not. When the list has entries but none is flagged
        // IsPrimary, the one with the highest PayAmount gets IsDefaultPrimary, with ties going to
        // the highest Id. Example: pay 2000 with id 5, pay 2000 with id 9 and pay 1500 with id 12
        // mark the employer with id 9. The flag is set on the cached object itself and is never
        // cleared here.
        if (Employers != null && !Employers.Where((EmployerDetail employer) => employer.IsPrimary).Any() &&
            Employers.Count > 0)
        {
            Employers.OrderByDescending((EmployerDetail employer) => employer.PayAmount)
                .ThenByDescending((EmployerDetail emp) => emp.Id).First().IsDefaultPrimary = true;
        }

        return Employers;
    }

    public void RefreshCustomerEmployers()
    {
        // Only raises the event. The Employers cache stays as it is, so listeners need
        // GetCustomerEmployers(true) to see new data.
        CustomerEmployerUpdated?.Invoke();
    }

    public async Task<List<CustomerVehicle>?> GetVehicleProperty(bool forceRefresh = false)
    {
        if (VehicleProps == null || forceRefresh)
        {
            VehicleProps = await _provider.GetVehicleProperty(CustomerId);
        }

        return VehicleProps;
    }

    public async Task<uint> SaveVehicleProperty(CustomerVehicle customerVehicle)
    {
        // The provider's id is written back onto the passed object, so the caller's instance
        // carries it after the await. The VehicleProps list is neither added to nor refetched.
        customerVehicle.Id = await _provider.SaveVehicleProp(customerVehicle);
        return customerVehicle.Id;
    }

    public async Task<List<AddlInfoDetail>?> GetAdditionalInfo(bool forceRefresh = false)
    {
        if (AdditionalInformation == null || forceRefresh)
        {
            AdditionalInformation = await _provider.GetAdditionalInfo(CustomerId);
        }

        return AdditionalInformation;
    }

    public async Task<List<CustomerExpense>?> GetCustomerExpenses(bool forceRefresh = false)
    {
        if (Expenses == null || forceRefresh)
        {
            Expenses = await _provider.GetCustomerExpenses(CustomerId);
        }

        return Expenses;
    }

    /// <summary>
    /// forceRefresh has no default here, unlike most other cached getters.
    /// </summary>
    public async Task<List<CustomerTreatmentCode>?> GetCustomerTreatmentCodes(bool forceRefresh)
    {
        if (TreatmentCodes == null || forceRefresh)
        {
            TreatmentCodes = await _provider.GetCustomerTreatmentCodes(CustomerId);
        }

        return TreatmentCodes;
    }

    public async Task SaveCustomerTreatmentCode(CustomerTreatmentCode customerTreatmentCode)
    {
        await _provider.SaveCustomerTreatmentCode(customerTreatmentCode);
    }

    public async Task DeleteCustomerTreatmentCode(CustomerTreatmentCode customerTreatmentCode)
    {
        await _provider.DeleteCustomerTreatmentCode(customerTreatmentCode);
    }

    public async Task<List<CustomerIdentification>?> GetCustomerIds(bool forceRefresh = false)
    {
        if (CustomerIdentification == null || forceRefresh)
        {
            CustomerIdentification = await _provider.GetCustomerIdentification(CustomerId);
        }

        return CustomerIdentification;
    }

    /// <summary>
    /// The cache is reloaded when it was filled with a different includeSystemStatuses flag.
    /// </summary>
    public async Task<List<CustomerStatus>?> GetStatuses(bool includeSystemStatuses, bool forceRefresh = false)
    {
        // Example: after loading with true, a call asking for false fetches again and flips the
        // stored flag to false.
        if (CustomerStatuses == null || forceRefresh || CustomerStatusesIncludeSystem != includeSystemStatuses)
        {
            // The status list is fetched by flag alone, without CustomerId.
            CustomerStatuses = await _provider.GetStatusList(includeSystemStatuses);
            CustomerStatusesIncludeSystem = includeSystemStatuses;
        }

        return CustomerStatuses;
    }

    public async Task EditCustomer(CustomerEdit customer)
    {
        // EditCustomer returns nothing, while SaveCustomer returns the provider's uint. Neither
        // refreshes Customer or CustomerDetails.
        await _provider.EditCustomer(customer);
    }

    public async Task<uint> SaveCustomer(CustomerEdit customer)
    {
        return await _provider.SaveCustomer(customer);
    }

    public async Task<PhoneDetail[]> GetPhoneDetailByPhoneNumber(string phoneNumber)
    {
        return await _provider.GetPhoneDetailByPhoneNumber(phoneNumber);
    }

    public async Task SavePhone(CustomerPhone phone)
    {
        await _provider.SavePhone(phone);
    }

    public async Task<CustomerPhone> ModifyPhone(CustomerPhone phone)
    {
        // Returns the provider's phone object, not necessarily the instance passed in. The Phones
        // cache is not touched.
        phone = await _provider.ModifyPhone(phone);
        return phone;
    }

    public async Task<CustomerDetails?> GetCustomerDetailsByReferrer(string referrerId, bool forceRefresh = false)
    {
        // A null result leaves ReferredCustomer null, so every later call for that referrer goes
        // to the provider again.
        if (ReferredCustomer == null || ReferredCustomer.ReferralId != referrerId || forceRefresh)
        {
            ReferredCustomer = await _provider.GetCustomerDetailsByReferrer(referrerId);
        }

        return ReferredCustomer;
    }

    public async Task<List<ZenlariaTimezone>?> GetTimezones(bool forceRefresh = false)
    {
        if (Timezones == null || forceRefresh)
        {
            // Not customer-specific, yet cleared on every customer switch, so the first call after
            // a switch fetches again.
            Timezones = await _provider.GetTimezones();
        }

        return Timezones;
    }

    public async Task SaveAddress(CustomerAddressDetail address)
    {
        await _provider.SaveAddress(address);
    }

    public async Task SaveAdditionalInfo(AddlInfoDetail addlInfo, bool isExtended)
    {
        await _provider.SaveAdditionalInfo(addlInfo, isExtended);
    }

    public async Task<List<CompanyPay>?> GetPayFrequencies(bool forceRefresh = false)
    {
        if (PayFrequencies == null || forceRefresh)
        {
            // Like Timezones, a company-level list that SetCustomerData still clears on every
            // switch.
            PayFrequencies = await _provider.GetPayFrequencies();
        }

        return PayFrequencies;
    }

    public async Task<bool> GetDateMatchesPayFrequency(uint payFrequencyId, DateOnly payDate,
        CancellationToken cancellationToken = default)
    {
        // Not cached. The provider decides whether payDate fits the frequency with the given id.
        return await _provider.GetDateMatchesPayFrequency(payFrequencyId, payDate, cancellationToken);
    }

    public async Task<uint> SaveEmployer(EmployerDetail employer)
    {
        return await _provider.SaveEmployer(employer);
    }

    public async Task DeletePhone(CustomerPhone phone)
    {
        await _provider.DeletePhone(phone);
    }

    public async Task DeleteAddlInfo(AddlInfoDetail addlInfo)
    {
        await _provider.DeleteAddlInfo(addlInfo);
    }

    public async Task DeleteVehicleProp(CustomerVehicle customerVehicle)
    {
        await _provider.DeleteCustomerVehicleProp(customerVehicle);
    }

    public async Task<CustomerBankAddress?> GetBankAddress(CustomerBankDetail bank)
    {
        return await _provider.GetBankAddress(bank);
    }

    public async Task<SaveBankResult> SaveBank(CustomerBankDetail bank, bool forceSave)
    {
        // forceSave and the SaveBankResult pass straight through. This service reads neither and
        // does not refresh Banks.
        return await _provider.SaveBank(bank, forceSave);
    }

    public async Task SaveBankAddress(CustomerBankAddress bankAddress)
    {
        await _provider.SaveBankAddress(bankAddress);
    }

    public async Task<SaveBankResult> SaveBankCombined(CustomerBankDetail bank, CustomerBankAddress address,
        bool forceSave)
    {
        // Sends bank and address in one provider call, where SaveBank and SaveBankAddress send
        // them separately.
        return await _provider.SaveBankCombined(bank, address, forceSave);
    }

    public async Task<uint> SaveId(CustomerIdentification id)
    {
        return await _provider.SaveId(id);
    }

    public async Task DeleteId(CustomerIdentification id)
    {
        await _provider.DeleteId(id);
    }

    public async Task<OmniaPayIframeUrlResponse> GetOmniaPayIframeUrl(string processorName,
        string fundingName, uint customerId, bool darkMode)
    {
        // ApplicationName is fixed to "lms", and customerId comes from the argument rather than
        // the stored CustomerId.
        OmniaPayApiRequest request = new OmniaPayApiRequest()
        {
            PreferredProcessor = processorName,
            PreferredFunding = fundingName,
            CustomerId = customerId,
            RefererUrls = new List<string>() { _navigation.BaseUri },
            ApplicationName = "lms",
            DarkMode = darkMode
        };

        return await _provider.GetOmniaPayIframeUrl(request);
    }

    public async Task<uint> SaveCard(CustomerCardRequest card, uint customerId,
        uint companyId)
    {
        return await _provider.SaveCard(card, customerId, companyId);
    }

    public async Task<uint> TokenizeFinixCard(string tokenId, uint customerId,
        uint companyId)
    {
        return await _provider.TokenizeFinixCard(tokenId, customerId, companyId);
    }

    public async Task<string> GetCardHeaderSignature(Zenlaria.Shared.Api.Models.Card.Payliance.CardHeaderSignatureRequest signatureRequest)
    {
        return await _provider.GetCardHeaderSignature(signatureRequest);
    }

    public async Task LoadPaylianceListener(Zenlaria.Shared.Api.Models.Card.Payliance.Config config)
    {
        // Forwards the config to the Payliance iframe listener through JavaScript interop.
        await _appJavascript.LoadPaylianceIframeListener(config);
    }

    public async Task<uint> SaveExpense(CustomerExpense expense, uint customerId, uint companyId)
    {
        // Expense saves and deletes take explicit customer and company ids and leave the Expenses
        // cache alone.
        return await _provider.SaveExpense(expense, customerId, companyId);
    }

    public async Task DeleteExpense(CustomerExpense expense, uint customerId, uint companyId)
    {
        await _provider.DeleteExpense(expense, customerId, companyId);
    }

    public string GetLegacyLmsUrl()
    {
        // Synchronous, unlike the rest of the class. The URL comes straight from the provider.
        return _provider.GetLegacyLmsUrl();
    }

    public async Task<List<CustomerAppointment>?> GetCustomerAppointmentsHistory(uint customerId)
    {
        // Takes its own customer id and bypasses both appointment caches.
        return await _provider.GetHistoricalCustomerAppointments(customerId);
    }

    public async Task<IEnumerable<CustomerSpouse>> GetCustomerSpouses(CancellationToken cancellation = default)
    {
        // States are fetched on every call, even when there are no spouses. A null result skips
        // the abbreviation step but not the loan lookup.
        var states = await _systemProvider.GetStates();
        if (CustomerSpouses != null)
        {
            foreach (var spouse in CustomerSpouses)
            {
                if (states != null)
                {
                    // The abbreviation is null when no state matches the spouse's StateId, because
                    // FirstOrDefault yields null and ?. carries it through.
                    spouse.StateAbbreviation = states.Items.Where(s => s.StateId == spouse.StateId).FirstOrDefault()
                        ?.Abbrev;
                }

                // A WorkflowId of 0 is skipped, and that spouse keeps whatever LoanId it already
                // has. Otherwise one workflow call is awaited per spouse, in sequence.
                if (spouse.WorkflowId != 0)
                {
                    spouse.LoanId = await _workflowProvider.GetLoanId(spouse.WorkflowId, cancellation);
                }
            }
        }

        // Returns the cached objects, now changed in place. The value is null when SetCustomerData
        // has not supplied spouses.
        return CustomerSpouses;
    }

    public async Task<List<DuplicateSsn>> CheckDuplicateSsn(uint companyId, uint storeId, string ssn, bool noSsn)
    {
        // noSsn is passed with the SSN, and the list of matches comes back unchanged.
        return await _provider.CheckDuplicateSsn(companyId, storeId, ssn, noSsn);
    }

    public async Task<List<CustomerVehicle>> CheckDuplicateVin(string vinNo, uint? vId)
    {
        return await _provider.CheckDuplicateVin(vinNo, vId);
    }

    public async Task<List<VehicleLoanStatusModel>?> GetVehicleDetailsById(uint vId)
    {
        return await _provider.GetVehicleDetailsById(vId);
    }

    public async Task<CreditReportResponse?> GetCreditReports(uint companyId, uint customerId, uint storeId,
        CreditReportType reportType, bool isAutoPull)
    {
        return await _provider.GetCreditReports(companyId, customerId, storeId, reportType, isAutoPull);
    }

    public async Task<CreditReport?> GetCreditReport(uint companyId, uint customerId, uint creditReportId,
        int reportType)
    {
        return await _provider.GetCreditReport(companyId, customerId, creditReportId, reportType);
    }

    public async Task<bool> SaveCustomerLoanToLegal(uint hdrid, bool allowRefi)
    {
        // Both this and SaveCustomerLoanFromLegal pass hdrid and allowRefi through and return the
        // provider's bool. No loan cache is refreshed.
        return await _provider.SaveCustomerLoanToLegal(hdrid, allowRefi);
    }

    public async Task<bool> SaveCustomerLoanFromLegal(uint hdrid, bool allowRefi)
    {
        return await _provider.SaveCustomerLoanFromLegal(hdrid, allowRefi);
    }

    public async Task<CreditExpenses?> GetCustomerExpenses(uint companyId, uint customerId)
    {
        // Overload of GetCustomerExpenses with explicit ids. It returns CreditExpenses and
        // bypasses the Expenses cache entirely.
        return await _provider.GetCustomerExpenses(companyId, customerId);
    }

    public async Task<List<LoanAutopay?>?> GetCustomerLoanAutopayDetails(uint companyId, uint customerId)
    {
        return await _provider.GetCustomerLoanAutopayDetails(companyId, customerId);
    }

    public async Task<string> EncodeString(string searchQs, CancellationToken cancellation)
    {
        return await _provider.EncodeString(searchQs, cancellation);
    }

    public async Task<IEnumerable<Quote>?> GetQuotes(uint companyId, uint customerId)
    {
        return await _provider.GetQuotes(companyId, customerId);
    }

    public async Task<SearchResults?> FuzzySearch(string query, int skip, int take, Guid? searchGuid)
    {
        // skip and take page the results. searchGuid is passed on unchanged for the provider.
        return await _provider.FuzzySearch(query, skip, take, searchGuid);
    }
    public async Task<SearchResults?> Search(CustomerSearchCriteria searchCriteria, Guid? searchGuid)
    {
        return await _provider.Search(searchCriteria, searchGuid);
    }

    /// <summary>
    /// forceRefresh has no default. The list is loaded for the stored CustomerId.
    /// </summary>
    public async Task<IEnumerable<Conductor>> GetConductors(bool forceRefresh)
    {
        if (Conductors == null || forceRefresh)
        {
            Conductors = await _provider.GetConductors(CustomerId);
        }

        return Conductors;
    }

    public async Task SaveConductor(Conductor conductor)
    {
        await _provider.SaveConductor(conductor);
    }

    public async Task DeleteConductor(Conductor conductor)
    {
        await _provider.DeleteConductor(conductor);
    }

    public async Task<IEnumerable<CustomerModel>?> GetAssociatedBusinesses(bool forceRefresh = false)
    {
        if (AssociatedBussinesses == null || forceRefresh)
        {
            AssociatedBussinesses = await _provider.GetAssociatedBusinesses(CustomerId);
        }

        return AssociatedBussinesses;
    }


    public async Task<IEnumerable<CustomFieldValueDataModel>?> GetCustomFieldValues(CustomFieldCategory category,
        uint recordId, bool forceRefresh = false)
    {
        // Needs Customer loaded. Otherwise it writes to the console and returns an empty list
        // without fetching.
        if (Customer == null)
        {
            System.Console.WriteLine("Customer not initialized.");
            return new List<CustomFieldValueDataModel>();
        }

        // Values are loaded by Customer.Id, not CustomerId, and for all categories at once, so one
        // fetch serves every category and record.
        if (CustomFieldValues == null || forceRefresh)
        {
            // Load Custom Field Values if needed.
            CustomFieldValues = await _systemProvider.GetValuesForCustomer(Customer.Id);
        }

        // Entries with a set SortOrder come first, in ascending order, and those with null or 0
        // follow. Ties go newest CreatedDateTime first. Example: orders 2, 0 and 1 come out as 1,
        // 2, 0. The result is a lazy query over the list cached at call time.
        return CustomFieldValues
            .Where(item => item.CategoryId == ((uint)category) &&
                           item.RecordId == recordId)
            .OrderBy(item => item.SortOrder == null || item.SortOrder == 0 ? 1 : 0)
            .ThenBy(item => item.SortOrder)
            .ThenByDescending(item => item.CreatedDateTime);
    }

    /// <summary>
    /// Synchronous and never loads anything. Customer, CustomFieldValues and
    /// CustomFieldDefinedValues must already be cached; each missing one writes to the console and
    /// returns an empty list.
    /// </summary>
    public IEnumerable<CustomFieldDefinedValueModel>? GetCustomFieldDefinedValues(CustomFieldCategory category)
    {
        if (Customer == null)
        {
            System.Console.WriteLine("Customer not initialized.");
            return new List<CustomFieldDefinedValueModel>();
        }

        if (CustomFieldValues == null)
        {
            System.Console.WriteLine("Custom Field Values not initialized.");
            return new List<CustomFieldDefinedValueModel>();
        }

        if (CustomFieldDefinedValues == null)
        {
            System.Console.WriteLine("Defined values not initialized.");
            return new List<CustomFieldDefinedValueModel>();
        }

        // Keeps only defined values for fields with at least one value in this category, whatever
        // the record id. Example: values for fields 3 and 7 keep the defined values of fields 3
        // and 7 and drop those of field 9. fieldIds is lazy, so its Where and Distinct run again
        // for each defined value tested.
        IEnumerable<uint> fieldIds = CustomFieldValues.Where(item => item.CategoryId == ((uint)category))
            .Select(item => item.FieldId).Distinct();
        return CustomFieldDefinedValues.Where(item => fieldIds.Contains(item.FieldId));
    }

    public async Task ReloadCustomFieldValues()
    {
        if (Customer == null)
        {
            System.Console.WriteLine("Customer not initialized.");
            return;
        }

        // Always refetches. CustomFieldDefinedValues is not reloaded with it.
        CustomFieldValues = await _systemProvider.GetValuesForCustomer(Customer.Id);
    }

    public async Task<bool> UploadCustomerPhoto(uint companyId, uint userId, uint customerId, string imageData)
    {
        // Uploads imageData for the given customer. The cached Customer is not refreshed
        // afterwards.
        return await _provider.UploadCustomerPhoto(companyId, userId, customerId, imageData);
    }

    public async Task<Guid[]?> GetCustomerInProgressApplications(uint companyId, uint customerId, CancellationToken cancellation)
    {
        return await _provider.GetCustomerInProgressApplications(companyId, customerId, cancellation);
    }

    public async Task WithdrawApplication(Guid applicationId, CancellationToken cancellation)
    {
        await _provider.WithdrawApplication(applicationId, cancellation);
    }

    public async Task<bool> GetPlaidCompanyPasscode(uint companyId, uint storeId, PasscodeType passcodeType)
    {
        // Plaid checks go to the Plaid provider and return its bool.
        return await _plaidProvider.GetPlaidCompanyPasscode(companyId, storeId, passcodeType);
    }

    public async Task<PhoneVerficationResponseModel?> SendTextPlaidLink(SendTextModel request)
    {
        // Plaid link texts and emails go through CustomerProvider, unlike the passcode and token
        // checks.
        return await _provider.SendTextPlaidLink(request);
    }

    public async Task<SendEmailResponse?> SendEmailPlaidLink(SendEmailModel request)
    {
        return await _provider.SendEmailPlaidLink(request);
    }

    public async Task<bool> GetBankConfigurationToken(uint customerId, CancellationToken cancellation)
    {
        return await _plaidProvider.GetBankConfigurationToken(customerId, cancellation);
    }

    public async Task<ClientConfigurationModel?> GetClientConfiguration()
    {
        return await _provider.GetClientConfiguration();
    }

    public async Task<BankConfig?> GetBankPrefered(uint customerId, uint storeId)
    {
        return await _provider.GetBankPrefered(customerId, storeId);
    }

    public async Task<string?> GetPublicLoanId(uint hdrId)
    {
        // Not cached. It maps hdrId to the provider's public loan id, which may be null.
        return await _provider.GetPublicLoanId(hdrId);
    }

    #endregion
}
