/*
 * Gives the app async methods for remote customer operations, each a thin wrapper over a Flurl
 * HTTP call against the API base URL held by the shared SessionContext. Every request starts from
 * sessionContext.RelatedProducts.ApiUrl and attaches the session's x-api-key header. Most also
 * attach an Authorization bearer header built from the session token, then append a fixed route
 * plus any ids as path segments. Reads mostly use GET and turn the reply into JSON objects or raw
 * text. Writes and several lookups POST their argument as a JSON body. The session is the only
 * shared state, GetClientConfiguration is the one method that writes back to it, and apart from
 * constructing with a non-null session no method depends on another having run first.
 */
#nullable enable
using System.Net.Http;
using Flurl.Http;
using Microsoft.AspNetCore.SignalR.Client;
using System.Web;
using Zenlaria.App.Lms.Core;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Bank;
using Zenlaria.Shared.Api.Models.Card.Payliance;
using Zenlaria.Shared.Api.Models.CardProcessing;
using Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;
using Zenlaria.Shared.Api.Models.Configuration;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.PhoneVerficationResponseModel;
using Zenlaria.Shared.Api.Models.Reports;
using Zenlaria.Shared.Api.Models.SendEmail;
using Zenlaria.Shared.Api.Models.SendText;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Lms.Providers;

/// <summary>
/// Keeps no caches or per-call state of its own, so one instance can issue any mix of these
/// requests; whatever the session holds at the moment of a call is what goes on the wire.
/// </summary>
public class CustomerProvider
{
    /// <summary>
    /// Supplies the base URL, the API key and the bearer token. Each method reads them afresh, so a
    /// token replaced in the session after construction is picked up by the next request without
    /// recreating the provider.
    /// </summary>
    private readonly SessionContext sessionContext;
    public CustomerProvider(SessionContext sessionContext)
    {
        // Failing here on a null session means no later method needs its own null check before
        // dereferencing sessionContext.
        this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
    }

    #region Part 1 Refresh Functions


    /// <summary>
    /// Builds the API base followed by api/Customer/Profile and the id; for customerId 42 the path
    /// ends in api/Customer/Profile/42. No cancellation token is accepted, so the caller cannot
    /// abort the request once started.
    /// </summary>
    public async Task<CustomerModel> GetCustomerProfile(uint customerId)
    {
        // The Authorization value is concatenated at call time from the session token; the same
        // header pair, API key plus bearer, opens nearly every request in the class.
        return await sessionContext.RelatedProducts.ApiUrl
                                        .WithHeader("x-api-key", sessionContext.ApiKey)
                                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                        .AppendPathSegment("api/Customer/Profile")
                                        .AppendPathSegment(customerId)
                                        .GetJsonAsync<CustomerModel>();
    }
    /// <summary>
    /// Retrieves the customer loan history 
    /// </summary>
    /// <param name="customerId"></param>
    /// <param name="storeId"></param>
    /// <returns></returns>
    public async Task<LoanHistory> GetLoanHistory(uint customerId, uint? storeId, CancellationToken cancellation)
    {
        // AppendPathSegments adds the values in argument order, so customerId 7 with storeId 3
        // yields .../api/Customer/GetLoanHistory/7/3; swapping the arguments would ask for a
        // different customer and store. The cancellation token is passed through to the HTTP call.
        return await sessionContext.RelatedProducts.ApiUrl
                                 .WithHeader("x-api-key", sessionContext.ApiKey)
                                 .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                 .AppendPathSegment("api/Customer/GetLoanHistory")
                                 .AppendPathSegments(customerId, storeId)
                                 .GetJsonAsync<LoanHistory>(cancellation);
    }

    /// <summary>
    /// Retrieves the customers full loan history
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public async Task<FullLoanHistory[]> GetFullLoanHistory(uint customerId, CancellationToken cancellation)
    {
        // A single value given to AppendPathSegments acts like one AppendPathSegment call, giving
        // .../GetFullLoanHistory/{customerId}; the reply is read as a JSON array rather than a
        // list.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("api/Customer/GetFullLoanHistory")
                                    .AppendPathSegments(customerId)
                                    .GetJsonAsync<FullLoanHistory[]>(cancellation);
    }



    /// <summary>
    /// Retrieves the addresses associated with a customer.
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public async Task<List<CustomerAddressDetail>> GetCustomerAddresses(uint customerId)
    {
        // Follows the Addresses/Get pattern under api/Customer that the Banks, Cards and Phones
        // lookups below repeat, each keyed only by the customer id.
        return await sessionContext.RelatedProducts.ApiUrl
                                        .WithHeader("x-api-key", sessionContext.ApiKey)
                                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                        .AppendPathSegment("api/Customer/Addresses/Get")
                                        .AppendPathSegment(customerId)
                                        .GetJsonAsync<List<CustomerAddressDetail>>();
    }

    /// <summary>
    /// Retrieves the banks associated with a customer.
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public async Task<List<CustomerBankDetail>> GetCustomerBanks(uint customerId)
    {
        // Same shape as the address lookup but against Banks/Get; no cancellation token is taken,
        // unlike GetCustomerCards just below.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("api/Customer/Banks/Get")
                                    .AppendPathSegment(customerId)
                                    .GetJsonAsync<List<CustomerBankDetail>>();
    }

    /// <summary>
    /// Retrieves the cards associated with a customer.
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public async Task<List<CustomerCard>> GetCustomerCards(uint customerId, CancellationToken cancellation)
    {
        // Takes a cancellation token and forwards it, so the caller can abandon the request; the
        // neighbouring collection getters do not offer this.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("api/Customer/Cards/Get")
                                    .AppendPathSegment(customerId)
                                    .GetJsonAsync<List<CustomerCard>>(cancellation);
    }

    /// <summary>
    /// Retrieves the phones associated with a customer.
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public async Task<List<CustomerPhone>> GetCustomerPhones(uint customerId)
    {
        // Reads the customer's phones from Phones/Get; SavePhone, ModifyPhone and DeletePhone
        // further down post single CustomerPhone objects to sibling routes.
        return await sessionContext.RelatedProducts.ApiUrl
                                        .WithHeader("x-api-key", sessionContext.ApiKey)
                                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                        .AppendPathSegment("api/Customer/Phones/Get")
                                        .AppendPathSegment(customerId)
                                        .GetJsonAsync<List<CustomerPhone>>();
    }

    /// <summary>
    /// Sends the raw search text as a path segment and returns the reply body verbatim, with no
    /// JSON parsing, so any quoting or formatting the server applies reaches the caller unchanged.
    /// </summary>
    public async Task<string> EncodeString(string searchQs, CancellationToken cancellation)
    {

        // Flurl joins path pieces with exactly one slash, so the leading slash here and its
        // absence in earlier routes give identical URLs. By default Flurl encodes only characters
        // illegal in a path, not reserved ones such as '/', so a slash inside searchQs would split
        // it into extra segments.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/EncodeSearchString")
                                   .AppendPathSegment(searchQs)
                                   .GetStringAsync(cancellation);
    }
    /// <summary>
    /// Retrieves the loans associated with a current customer
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public async Task<List<History>> GetCustomerLoans(uint customerId)
    {
        // Turns the reply into History items; the route takes only the customer id, with no store
        // value as GetLoanHistory sends.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/GetCustomerLoans")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<History>>();
    }

    public async Task<DateTime> GetStoreBusinessDate(uint? storeId, CancellationToken cancellation)
    {

        // The store id is the only path value after the route. The reply is parsed straight into a
        // DateTime, a value type, so the result can never be null.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/GetStoreBusinessDate")
                                   .AppendPathSegment(storeId)
                                   .GetJsonAsync<DateTime>(cancellation);
    }

    /// <summary>
    /// Retrieves the online usernames associated with a current customer
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public async Task<List<OnlineUsername>> GetOnlineUsernames(uint customerId)
    {
        // Online usernames come back as a list for one customer id; no paging or filter is sent.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/GetOnlineUsernames")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<OnlineUsername>>();
    }

    /// <summary>
    /// Retrieves the details for a current customer
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public async Task<CustomerDetails> GetCustomerDetails(uint customerId, bool? getMaskedSsn = true, CancellationToken cancellation = default)
    {
        // The flag goes in as the second path segment after the customer id, and callers that omit
        // it send true. For customerId 42 with the default, the path ends in GetCustomerDetails/42
        // followed by the flag. The optional token is forwarded for cancellation.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/GetCustomerDetails")
                                   .AppendPathSegments(customerId, getMaskedSsn)
                                   .GetJsonAsync<CustomerDetails>(cancellation);
    }

    /// <summary>
    /// Retrieves the demographics for a current customer
    /// </summary>
    /// <param name="eyeColorId"></param>
    /// <param name="raceId"></param>
    /// <returns></returns>
    public async Task<CustomerDemographics> GetCustomerDemographics(int eyeColorId, int raceId)
    {
        // No customer id is involved: the route is keyed by the eye colour id then the race id,
        // appended in that order. eyeColorId 2 and raceId 5 give .../GetCustomerDemographics/2/5,
        // and swapping the arguments silently asks for different values.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/GetCustomerDemographics")
                                   .AppendPathSegment(eyeColorId)
                                   .AppendPathSegment(raceId)
                                   .GetJsonAsync<CustomerDemographics>();
    }

    /// <summary>
    /// Retrieves the details for a current customer by customer ID.
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public async Task<CustomerSql> GetCustomerDetail(uint customerId)
    {
        // Differs from GetCustomerDetails by route and result type: this one returns CustomerSql
        // and has no masking flag or cancellation token.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/GetCustomerDetail")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<CustomerSql>();
    }

    /// <summary>
    /// Retrieves a fieldname from fieldTable depending on fieldType 
    /// </summary>
    /// <param name="fieldValueRequest">takes a FieldValueRequest (fieldTypeId and fieldId)</param>
    public async Task<string> GetFieldValue(FieldValueRequest fieldValueRequest)
    {
        // Unlike most lookups this one POSTs the request object as JSON and reads the reply as
        // plain text; the string is not deserialized, so the caller gets the body exactly as sent.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/GetFieldValue")
                                   .PostJsonAsync(fieldValueRequest)
                                   .ReceiveString();
    }

    /// <summary>
    /// Gets the value of Company.DemographicsEnabled field
    /// </summary>
    public async Task<string> DemographicsEnabled()
    {
        // Returns the raw reply text rather than a bool, so callers must interpret the string
        // themselves. No path values are added, so the result depends only on the session's
        // credentials.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/DemographicsEnabled")
                                    .GetStringAsync();
    }

    public async Task<CustomerMilitary> GetCustomerMilitaryDetails(uint customerId)
    {
        // Single-object lookup keyed by customer id under MilitaryDetails; the reply becomes a
        // CustomerMilitary.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/MilitaryDetails")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<CustomerMilitary>();
    }

    public async Task<SearchResults?> FuzzySearch(string? query, int skip, int take, Guid? searchGuid)
    {
        // Pages with skip and take sent as query parameters: skip 20 and take 10 produce
        // ?skip=20&take=10 on the FuzzySearch route. The free-text query travels as the JSON body,
        // not in the URL, so its characters are not subject to path encoding.
        var request = sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/FuzzySearch")
                                    .SetQueryParam("skip", skip)
                                    .SetQueryParam("take", take);

        // Only a supplied Guid is added, as a third query parameter; with none, the URL carries
        // just skip and take.
        if (searchGuid != null)
        {
            request = request.SetQueryParam("searchGuid", searchGuid);
        }

        // Nothing is sent before this line; the request has only been built, which is why the
        // optional parameter could still be attached above. Awaiting ReceiveJson sends it and
        // parses the reply.
        return await request.PostJsonAsync(query)
                            .ReceiveJson<SearchResults>();
    }

    public async Task<SearchResults?> Search(CustomerSearchCriteria searchCriteria, Guid? searchGuid)
    {
        // Same optional searchGuid handling as FuzzySearch, but without skip or take in the query;
        // all filtering travels in the posted criteria object.
        var request = sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/Search");

        // Added only when non-null, so a call without a Guid posts to the bare Search route.
        if (searchGuid != null)
        {
            request = request.SetQueryParam("searchGuid", searchGuid);
        }

        return await request.PostJsonAsync(searchCriteria)
                            .ReceiveJson<SearchResults>();
    }

    /// <summary>
    /// The Obsolete attribute only raises a compile-time warning at call sites that points to
    /// Search; the request itself is built and sent like the others, returning a list of
    /// CustomerSearchResult.
    /// </summary>
    [Obsolete("To be replaced by CustomerProvider.Search.")]
    public async Task<List<CustomerSearchResult>?> CustomerSearch(CustomerSearchRequest searchFilter)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/CustomerSearch")
                                    .PostJsonAsync(searchFilter)
                                    .ReceiveJson<List<CustomerSearchResult>>();
    }

    public async Task<List<CustomerAppointment>> GetCustomerAppointments(uint customerId)
    {
        // Three appointment methods share one shape and differ only in the final route name: Get
        // here, GetRecent and GetAppointmentHistory in the next two; all return
        // CustomerAppointment lists.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Appointments/Get")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<CustomerAppointment>>();

    }

    public async Task<List<CustomerAppointment>> GetRecentCustomerAppointments(uint customerId)
    {
        // Identical to GetCustomerAppointments except for the GetRecent route, so any change to
        // headers or id handling has to be repeated in all three appointment methods.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Appointments/GetRecent")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<CustomerAppointment>>();

    }

    public async Task<List<CustomerAppointment>> GetHistoricalCustomerAppointments(uint customerId)
    {
        // Hits GetAppointmentHistory; the result type matches the other appointment calls, so the
        // caller cannot tell the lists apart by type alone.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Appointments/GetAppointmentHistory")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<CustomerAppointment>>();

    }

    public async Task<List<CommPreference>> GetCustomerCommunicationPreferences(uint customerId)
    {
        // Reads current preferences from CommPreferences/Get; SaveCustomerCommunicationPreference
        // posts one CommPreference back to the sibling Save route.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/CommPreferences/Get")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<CommPreference>>();

    }

    public async Task<List<CustomerCommunicationMethods>> GetCustomerCommunicationMethodsHistory(uint customerId)
    {
        // Uses the GetHistory route in the same CommPreferences group but parses the reply into
        // CustomerCommunicationMethods rather than CommPreference.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/CommPreferences/GetHistory")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<CustomerCommunicationMethods>>();

    }

    public async Task<List<CustomerVehicle>> GetVehicleProperty(uint customerId)
    {
        // Lists the customer's vehicles; SaveVehicleProp, DeleteCustomerVehicleProp,
        // CheckDuplicateVin and GetVehicleDetailsById act on the same Vehicles route group.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Vehicles/Get")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<CustomerVehicle>>();

    }

    public async Task<uint> SaveVehicleProp(CustomerVehicle customerVehicle)
    {
        // Posts the whole vehicle as JSON and returns the reply parsed as a single uint.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Vehicles/Save")
                                   .PostJsonAsync(customerVehicle)
                                   .ReceiveJson<uint>();
    }

    public async Task<List<EmployerDetail>> GetCustomerEmployers(uint customerId)
    {
        // Employer list for one customer; SaveEmployer posts a single EmployerDetail and returns a
        // uint.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Employers/Get")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<EmployerDetail>>();

    }

    public async Task<List<AddlInfoDetail>> GetAdditionalInfo(uint customerId)
    {
        // Reads from the AddlInfo group; writes go through SaveAdditionalInfo, which adds an
        // extended flag to the route, and deletes through DeleteAddlInfo.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/AddlInfo/Get")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<AddlInfoDetail>>();

    }

    /// <summary>
    /// Overloaded with the two-argument GetCustomerExpenses further down: one uint selects this
    /// list version on Expenses/Get, two select the CreditExpenses version on a different route.
    /// </summary>
    public async Task<List<CustomerExpense>> GetCustomerExpenses(uint customerId)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Expenses/Get")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<CustomerExpense>>();

    }

    public async Task<List<CustomerTreatmentCode>> GetCustomerTreatmentCodes(uint customerId)
    {
        // Treatment codes for one customer; the save and delete methods that follow post a
        // CustomerTreatmentCode to sibling routes.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/TreatmentCodes/Get")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<CustomerTreatmentCode>>();

    }

    /// <summary>
    /// Posts without reading a reply body; the task completes once the HTTP response arrives, and
    /// nothing from it is returned.
    /// </summary>
    public async Task SaveCustomerTreatmentCode(CustomerTreatmentCode customerTreatmentCode)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/TreatmentCodes/Save")
                                   .PostJsonAsync(customerTreatmentCode);
    }

    /// <summary>
    /// Deletion is requested with POST and the full object as the body, not with an HTTP DELETE, so
    /// the server receives the same shape as on save.
    /// </summary>
    public async Task DeleteCustomerTreatmentCode(CustomerTreatmentCode customerTreatmentCode)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/TreatmentCodes/Delete")
                                   .PostJsonAsync(customerTreatmentCode);
    }
    public async Task<List<CustomerIdentification>> GetCustomerIdentification(uint customerId)
    {
        // Identification records for one customer; SaveId and DeleteId post a
        // CustomerIdentification to sibling routes.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Ids/Get")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<List<CustomerIdentification>>();

    }
    /// <summary>
    /// The boolean is the only path value, so the list does not vary by customer; GetInitialData
    /// sends the same flag after a customer id.
    /// </summary>
    public async Task<List<CustomerStatus>> GetStatusList(bool includeSystemStatuses)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/GetStatusList")
                                   .AppendPathSegment(includeSystemStatuses)
                                   .GetJsonAsync<List<CustomerStatus>>();

    }

    /// <summary>
    /// Posts the edited customer and discards the reply, while SaveCustomer below posts the same
    /// CustomerEdit type to a different route and returns a uint; choose by whether the caller
    /// needs that value.
    /// </summary>
    public async Task EditCustomer(CustomerEdit customer)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/EditCustomer")
                                   .PostJsonAsync(customer);

    }

    /// <summary>
    /// Same body type as EditCustomer, but a different route and the reply read as a uint.
    /// </summary>
    public async Task<uint> SaveCustomer(CustomerEdit customer)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/SaveCustomer")
                                   .PostJsonAsync(customer)
                                   .ReceiveJson<uint>();
    }

    /// <summary>
    /// The phone number goes into the URL path as given, so any formatting characters it holds
    /// become part of the route. The result is an array, so zero or several details may come back.
    /// </summary>
    public async Task<PhoneDetail[]> GetPhoneDetailByPhoneNumber(string phoneNumber)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Phones/GetPhoneDetailByPhoneNumber")
                                   .AppendPathSegment(phoneNumber)
                                   .GetJsonAsync<PhoneDetail[]>();
    }

    /// <summary>
    /// Posts the phone and ignores the reply; ModifyPhone below returns the server's copy instead.
    /// </summary>
    public async Task SavePhone(CustomerPhone phone)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Phones/Save")
                                   .PostJsonAsync(phone);
    }

    /// <summary>
    /// Returns the CustomerPhone parsed from the reply, a new object separate from the argument, so
    /// changes the server makes show up only in the returned value.
    /// </summary>
    public async Task<CustomerPhone> ModifyPhone(CustomerPhone phone)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Phones/Modify")
                                   .PostJsonAsync(phone)
                                   .ReceiveJson<CustomerPhone>();
    }

    /// <summary>
    /// Looks up details by a string referrer id placed in the path instead of a numeric customer
    /// id; the result type matches GetCustomerDetails.
    /// </summary>
    public async Task<CustomerDetails> GetCustomerDetailsByReferrer(string referrerId)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/GetCustomerDetailsByReferrer")
                                   .AppendPathSegment(referrerId)
                                   .GetJsonAsync<CustomerDetails>();
    }

    /// <summary>
    /// No path values are added, so the timezone list depends only on the session credentials.
    /// </summary>
    public async Task<List<ZenlariaTimezone>?> GetTimezones()
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/GetTimezones")
                                    .GetJsonAsync<List<ZenlariaTimezone>>();
    }

    /// <summary>
    /// Posts the address and ignores the reply; it returns no id, unlike the employer, expense and
    /// vehicle saves.
    /// </summary>
    public async Task SaveAddress(CustomerAddressDetail address)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Addresses/Save")
                                   .PostJsonAsync(address);
    }

    /// <summary>
    /// Uses POST to send a whole address as the lookup key and returns the list of addresses from
    /// the reply.
    /// </summary>
    public async Task<List<CustomerAddressDetail>> GetMatchingAddresses(CustomerAddressDetail address)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Addresses/GetMatchingAddresses")
                                   .PostJsonAsync(address)
                                   .ReceiveJson<List<CustomerAddressDetail>>();
    }

    /// <summary>
    /// Interpolation turns the flag into True or False inside the route string, so the path ends in
    /// AddlInfo/Save/True or AddlInfo/Save/False; the slashes in the interpolated text stay segment
    /// separators.
    /// </summary>
    public async Task SaveAdditionalInfo(AddlInfoDetail addlInfo, bool isExtended)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment($"/api/Customer/AddlInfo/Save/{isExtended}")
                                   .PostJsonAsync(addlInfo);
    }

    /// <summary>
    /// Pay frequency list with no path values; GetDateMatchesPayFrequency takes one of its ids.
    /// </summary>
    public async Task<List<CompanyPay>> GetPayFrequencies()
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/GetPayFrequencies")
                                    .GetJsonAsync<List<CompanyPay>>();
    }

    /// <summary>
    /// Checks one date against one frequency id, appended in that order. DateOnly.ToString() uses
    /// the current culture's short date pattern, which may contain slashes; each is replaced with a
    /// dash so the date stays one path segment instead of splitting into three. Other separators
    /// pass through unchanged, and the field order is whatever the culture gives.
    /// </summary>
    public async Task<bool> GetDateMatchesPayFrequency(uint payFrequencyId, DateOnly payDate, CancellationToken cancellationToken = default)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/GetDateMatchesPayFrequency")
                                    .AppendPathSegments(payFrequencyId, payDate.ToString().Replace("/", "-"))
                                    .GetJsonAsync<bool>(cancellationToken);
    }

    /// <summary>
    /// Posts the employer and returns the reply parsed as a uint.
    /// </summary>
    public async Task<uint> SaveEmployer(EmployerDetail employer)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Employers/Save")
                                   .PostJsonAsync(employer)
                                   .ReceiveJson<uint>();
    }

    /// <summary>
    /// Deletion by POST with the whole phone object as the body; the reply is not read.
    /// </summary>
    public async Task DeletePhone(CustomerPhone phone)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Phones/Delete")
                                   .PostJsonAsync(phone);
    }

    /// <summary>
    /// Posts the whole AddlInfoDetail to the delete route; unlike SaveAdditionalInfo, no extended
    /// flag is sent.
    /// </summary>
    public async Task DeleteAddlInfo(AddlInfoDetail addlInfo)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/AddlInfo/Delete")
                                   .PostJsonAsync(addlInfo);
    }

    /// <summary>
    /// Removes a vehicle by posting the full CustomerVehicle; nothing from the reply is returned.
    /// </summary>
    public async Task DeleteCustomerVehicleProp(CustomerVehicle customerVehicle)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Vehicles/Delete")
                                   .PostJsonAsync(customerVehicle);
    }

    /// <summary>
    /// Sends the bank detail as the POST body and reads back a CustomerBankAddress, so the lookup
    /// key is the whole bank object rather than an id.
    /// </summary>
    public async Task<CustomerBankAddress> GetBankAddress(CustomerBankDetail bank)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/Banks/GetAddress")
                                    .PostJsonAsync(bank)
                                    .ReceiveJson<CustomerBankAddress>();
    }

    /// <summary>
    /// The forceSave flag travels as an HTTP header, not in the body or path, and is false when
    /// omitted; SaveBankCombined sends the same flag inside its request body instead.
    /// </summary>
    public async Task<SaveBankResult> SaveBank(CustomerBankDetail bank, bool forceSave = false)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .WithHeader("forceSave", forceSave)
                                    .AppendPathSegment("/api/Customer/Banks/Save")
                                    .PostJsonAsync(bank)
                                    .ReceiveJson<SaveBankResult>();
    }
    /// <summary>
    /// Posts the address on its own; SaveBankCombined can send bank and address together in one
    /// request.
    /// </summary>
    public async Task SaveBankAddress(CustomerBankAddress bankAddress)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Banks/SaveAddress")
                                   .PostJsonAsync(bankAddress);
    }

    /// <summary>
    /// Packs the bank, its address and the force flag into one BankCombinedSaveRequest, so both
    /// records go in a single POST instead of SaveBank followed by SaveBankAddress.
    /// </summary>
    public async Task<SaveBankResult> SaveBankCombined(CustomerBankDetail bank, CustomerBankAddress address, bool forceSave)
    {
        var req = new BankCombinedSaveRequest() { Bank = bank, Address = address, ForceSave = forceSave };

        // This is the only method in the class that catches errors: a FlurlHttpException has its
        // response text written to the console and is then rethrown, so callers still see the
        // failure.
        try
        {
            return await sessionContext.RelatedProducts.ApiUrl
            .WithHeader("x-api-key", sessionContext.ApiKey)
            .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
            .AppendPathSegment("/api/Customer/Banks/SaveBankCombined")
            .PostJsonAsync(req)
            .ReceiveJson<SaveBankResult>();
        }
        catch (FlurlHttpException ex)
        {
            // GetResponseStringAsync yields null when there is no response to read, and the
            // fallback text is written in that case.
            Console.WriteLine(await ex.GetResponseStringAsync() ?? "Could not receive string");
            // A bare throw rethrows the same exception with its original stack trace, so the
            // caller sees the HTTP failure rather than a wrapped one.
            throw;
        }

    }


    /// <summary>
    /// Posts the preference and ignores the reply; the route lacks a leading slash, which Flurl's
    /// joining makes equivalent to the other routes.
    /// </summary>
    public async Task SaveCustomerCommunicationPreference(CommPreference preference)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                       .WithHeader("x-api-key", sessionContext.ApiKey)
                                       .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                       .AppendPathSegment("api/Customer/CommPreferences/Save")
                                       .PostJsonAsync(preference);

    }

    /// <summary>
    /// Posts the identification and returns the reply parsed as a uint.
    /// </summary>
    public async Task<uint> SaveId(CustomerIdentification id)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/Ids/Save")
                                    .PostJsonAsync(id)
                                    .ReceiveJson<uint>();

    }

    /// <summary>
    /// Posts the whole identification to the delete route; no result is read.
    /// </summary>
    public async Task DeleteId(CustomerIdentification id)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/Ids/Delete")
                                    .PostJsonAsync(id);

    }

    /// <summary>
    /// Posts the request object and parses the reply into OmniaPayIframeUrlResponse; no ids are
    /// added to the path.
    /// </summary>
    public async Task<OmniaPayIframeUrlResponse> GetOmniaPayIframeUrl(OmniaPayApiRequest request)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                        .WithHeader("x-api-key", sessionContext.ApiKey)
                                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                        .AppendPathSegment("/api/Customer/Cards/GetOmniaPayIframeUrl")
                                        .PostJsonAsync(request)
                                        .ReceiveJson<OmniaPayIframeUrlResponse>();
    }

    /// <summary>
    /// Puts customerId then companyId in the path and the card in the body: customer 42 and company
    /// 3 give .../Cards/Save/42/3. The signature order is card, customer, company, and the path
    /// keeps the last two in that order.
    /// </summary>
    public async Task<uint> SaveCard(CustomerCardRequest card, uint customerId, uint companyId)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                        .WithHeader("x-api-key", sessionContext.ApiKey)
                                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                        .AppendPathSegment("/api/Customer/Cards/Save")
                                        .AppendPathSegment(customerId)
                                        .AppendPathSegment(companyId)
                                        .PostJsonAsync(card)
                                        .ReceiveJson<uint>();
    }

    /// <summary>
    /// A GET carrying the token id, customer id and company id as three path segments in that
    /// order, with the reply parsed as a uint. The token is a string in the path, so a '/' inside
    /// it would add a segment.
    /// </summary>
    public async Task<uint> TokenizeFinixCard(string tokenId, uint customerId, uint companyId)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                        .WithHeader("x-api-key", sessionContext.ApiKey)
                                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                        .AppendPathSegment("/api/Customer/Cards/TokenizeFinixCard")
                                        .AppendPathSegment(tokenId)
                                        .AppendPathSegment(customerId)
                                        .AppendPathSegment(companyId)
                                        .GetJsonAsync<uint>();
    }

    /// <summary>
    /// Posts the request and returns the reply as raw text; no JSON parsing is applied to the
    /// signature.
    /// </summary>
    public async Task<string?> GetCardHeaderSignature(CardHeaderSignatureRequest signatureRequest)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/Cards/GetCardHeaderSignature")
                                    .PostJsonAsync(signatureRequest)
                                    .ReceiveString();
    }


    /// <summary>
    /// Path order is customer id then the status flag; GetStatusList sends the same flag on its
    /// own.
    /// </summary>
    public async Task<CustomerData?> GetInitialData(uint customerId, bool includeSystemStatuses)
    {

        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/GetInitialData")
                                   .AppendPathSegment(customerId)
                                   .AppendPathSegment(includeSystemStatuses)
                                   .GetJsonAsync<CustomerData>();
    }

    /// <summary>
    /// Same path pattern as SaveCard: customer id then company id after the route, with the expense
    /// as the body and a uint parsed from the reply.
    /// </summary>
    public async Task<uint> SaveExpense(CustomerExpense expense,  uint customerId, uint companyId)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Expenses/Save")
                                   .AppendPathSegment(customerId)
                                   .AppendPathSegment(companyId)
                                   .PostJsonAsync(expense)
                                   .ReceiveJson<uint>();
    }

    /// <summary>
    /// Mirrors SaveExpense's path, customer then company, but posts to Expenses/Delete and reads
    /// nothing back.
    /// </summary>
    public async Task DeleteExpense(CustomerExpense expense, uint customerId, uint companyId)
    {
        await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Expenses/Delete")
                                   .AppendPathSegment(customerId)
                                   .AppendPathSegment(companyId)
                                   .PostJsonAsync(expense);
    }

    /// <summary>
    /// The only member that makes no request: it returns the session's ClassicLmsUrl, or an empty
    /// string when that is null, so callers always get a non-null value.
    /// </summary>
    public string GetLegacyLmsUrl()
    {
        return sessionContext.RelatedProducts.ClassicLmsUrl ?? string.Empty;
    }

    /// <summary>
    /// Appends company id, store id, the SSN string and the noSsn flag in that order. The SSN is a
    /// path segment, so its characters shape the route. The reply is parsed into a DuplicateSsn
    /// list.
    /// </summary>
    public async Task<List<DuplicateSsn>> CheckDuplicateSsn(uint companyId, uint storeId, string ssn, bool noSsn)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/CheckDuplicateSsn")
                                    .AppendPathSegment(companyId)
                                    .AppendPathSegment(storeId)
                                    .AppendPathSegment(ssn)
                                    .AppendPathSegment(noSsn)
                                    .GetJsonAsync<List<DuplicateSsn>>();
    }

    /// <summary>
    /// Sends the VIN then the optional vehicle id as path segments and returns vehicles from the
    /// reply; the list type matches GetVehicleProperty.
    /// </summary>
    public async Task<List<CustomerVehicle>> CheckDuplicateVin(string vinNo, uint? vId)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/Vehicles/CheckDuplicateVin")
                                    .AppendPathSegment(vinNo)
                                    .AppendPathSegment(vId)
                                    .GetJsonAsync<List<CustomerVehicle>>();
    }


    /// <summary>
    /// Takes a non-nullable vehicle id, unlike CheckDuplicateVin, and returns
    /// VehicleLoanStatusModel entries from the reply.
    /// </summary>
    public async Task<List<VehicleLoanStatusModel>?> GetVehicleDetailsById(uint vId)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/Vehicles/GetVehicleDetailsById")
                                   .AppendPathSegment(vId)
                                   .GetJsonAsync<List<VehicleLoanStatusModel>>();
    }

    /// <summary>
    /// Routes under api/Report/Credit, not api/Customer. The path order is company, store,
    /// customer, while the parameters run company, customer, store, so the values are reordered
    /// when appended. The report type is cast to its int value, and the last segment is the
    /// negation of isAutoPull: true sends false and false sends true.
    /// </summary>
    public async Task<CreditReportResponse?> GetCreditReports(uint companyId, uint customerId, uint storeId, CreditReportType reportType, bool isAutoPull)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Report/Credit/GetCreditReports")
                                    .AppendPathSegment(companyId)
                                    .AppendPathSegment(storeId)
                                    .AppendPathSegment(customerId)
                                    .AppendPathSegment((int)reportType)
                                    .AppendPathSegment(isAutoPull == false)
                                    .GetJsonAsync<CreditReportResponse>();
    }

    /// <summary>
    /// Path order here is company, customer, report id, type, matching the parameters; the type is
    /// already an int, so no cast is needed, unlike GetCreditReports.
    /// </summary>
    public async Task<CreditReport?> GetCreditReport(uint companyId, uint customerId, uint creditReportId, int reportType)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Report/Credit/GetCreditReport")
                                    .AppendPathSegment(companyId)
                                    .AppendPathSegment(customerId)
                                    .AppendPathSegment(creditReportId)
                                    .AppendPathSegment(reportType)
                                    .GetJsonAsync<CreditReport>();
    }

    /// <summary>
    /// Moves the loan identified by hdrid into legal status through a GET request, with the
    /// refinance flag as the second segment; the reply is parsed as a bool.
    /// </summary>
    public async Task<bool> SaveCustomerLoanToLegal(uint hdrid, bool allowRefi)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/PutCustomerLoanToLegalStatus")
                                    .AppendPathSegment(hdrid)
                                    .AppendPathSegment(allowRefi)
                                    .GetJsonAsync<bool>();
    }

    /// <summary>
    /// Counterpart to SaveCustomerLoanToLegal with the same argument order and result type, against
    /// the FromLegal route.
    /// </summary>
    public async Task<bool> SaveCustomerLoanFromLegal(uint hdrid, bool allowRefi)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/PutCustomerLoanFromLegalStatus")
                                    .AppendPathSegment(hdrid)
                                    .AppendPathSegment(allowRefi)
                                    .GetJsonAsync<bool>();
    }

    /// <summary>
    /// Two-argument overload of GetCustomerExpenses: company then customer in the path, a different
    /// route, and a CreditExpenses result instead of a list.
    /// </summary>
    public async Task<CreditExpenses> GetCustomerExpenses(uint companyId, uint customerId)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/GetCustomerExpenses")
                                    .AppendPathSegment(companyId)
                                    .AppendPathSegment(customerId)
                                    .GetJsonAsync<CreditExpenses>();
    }


    /// <summary>
    /// Company then customer in the path; the reply is parsed into a list of LoanAutopay entries.
    /// </summary>
    public async Task<List<LoanAutopay>?> GetCustomerLoanAutopayDetails(uint companyId, uint customerId)
    {
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/GetCustomerLoanAutopayDetails")
                                    .AppendPathSegment(companyId)
                                    .AppendPathSegment(customerId)
                                    .GetJsonAsync<List<LoanAutopay>>();
    }


    /// <summary>
    /// Returns a list of customer quotes.
    /// </summary>
    /// <param name="customerId">The identifier for the customer.</param>
    /// <returns>A list of <see cref="Quote"/> objects matching the customer ID.</returns>
    public async Task<IEnumerable<Quote>?> GetQuotes(uint companyId, uint customerId)
    {
        // Although only customerId is documented, the route takes companyId first and customerId
        // second: company 3 and customer 42 give .../api/Customer/quotes/3/42.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/quotes")
                                    .AppendPathSegment(companyId)
                                    .AppendPathSegment(customerId)
                                    .GetJsonAsync<IEnumerable<Quote>>();
    }

    /// <summary>
    /// Retrieves all conductors associated with the customer.
    /// </summary>
    /// <param name="customerId">The identifier for the customer.</param>
    /// <returns>An enumerable collection of <see cref="Conductor"/> objects.</returns>
    public async Task<IEnumerable<Conductor>?> GetConductors(uint customerId)
    {
        // Only the customer id goes in the path; the conductors come back as a sequence.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/Conductors")
                                    .AppendPathSegment(customerId)
                                    .GetJsonAsync<IEnumerable<Conductor>>();
    }

    /// <summary>
    /// Saves a new conductor or updates an existing conductor associated with a customer.
    /// </summary>
    /// <param name="conductor">The conductor to save.</param>
    public async Task SaveConductor(Conductor conductor)
    {
        // The same route serves both new and existing conductors; the client sends the whole
        // object and reads nothing back.
        await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/Conductors/Save")
                                    .PostJsonAsync(conductor);
    }

    /// <summary>
    /// Deletes a conductor associated with a customer.
    /// </summary>
    /// <param name="conductor">The conductor to delete.</param>
    public async Task DeleteConductor(Conductor conductor)
    {
        // Deletion is a POST of the whole conductor, not an HTTP DELETE; no reply is read.
        await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/Conductors/Delete")
                                    .PostJsonAsync(conductor);
    }

    /// <summary>
    /// Returns a list of other businesses that the customer is associated with
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    public async Task<IEnumerable<CustomerModel>?> GetAssociatedBusinesses(uint customerId)
    {
        // Returns CustomerModel records, the same type GetCustomerProfile produces, so each
        // associated business arrives in the shape of a customer profile.
        return await sessionContext.RelatedProducts.ApiUrl
                                   .WithHeader("x-api-key", sessionContext.ApiKey)
                                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                   .AppendPathSegment("/api/Customer/AssociatedBusinesses")
                                   .AppendPathSegment(customerId)
                                   .GetJsonAsync<IEnumerable<CustomerModel>>();
    }

    /// <summary>
    /// Uploads a photo for the related customer.
    /// </summary>
    /// <param name="companyId"></param>
    /// <param name="userId"></param>
    /// <param name="customerId"></param>
    /// <param name="imageData"></param>
    /// <returns></returns>
    public async Task<bool> UploadCustomerPhoto(uint companyId, uint userId, uint customerId, string imageData)
    {
        // Company, user and customer ids go into the path in that order. The image data string is
        // posted as a JSON string body rather than as raw bytes or a form upload. The reply is
        // parsed as a bool.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/uploadCustomerPhoto")
                                    .AppendPathSegment(companyId)
                                    .AppendPathSegment(userId)
                                    .AppendPathSegment(customerId)
                                    .PostJsonAsync(imageData)
                                    .ReceiveJson<bool>();
    }

    /// <summary>
    /// Returns a list of in-progress application IDs for the customer
    /// </summary>
    public async Task<Guid[]?> GetCustomerInProgressApplications(uint companyId, uint customerId, CancellationToken cancellation)
    {
        // Unlike most methods, this builder sets only the API key at first; the route is assembled
        // from api/Customer and GetInProgressApplications, followed by company and customer ids.
        var request = sessionContext.RelatedProducts.ApiUrl
                                             .WithHeader("x-api-key", sessionContext.ApiKey)
                                             .AppendPathSegment("api/Customer")
                                             .AppendPathSegment("GetInProgressApplications")
                                             .AppendPathSegment(companyId)
                                             .AppendPathSegment(customerId);

        // The bearer token is attached only when the session reports it is authenticated, so an
        // unauthenticated session sends the API key alone rather than a Bearer header built from
        // an absent token.
        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }

        // Returns the Guid array from the reply; the cancellation token is forwarded so the caller
        // can abort.
        return await request.GetJsonAsync<Guid[]>(cancellationToken: cancellation);
    }

    /// <summary>
    /// Withdraws an online application for the customer
    /// </summary>
    public async Task WithdrawApplication(Guid applicationId, CancellationToken cancellation)
    {
        // The application Guid sits between api/Customer and withdraw, so the route is
        // api/Customer/{applicationId}/withdraw.
        var request = sessionContext.RelatedProducts.ApiUrl
                                             .WithHeader("x-api-key", sessionContext.ApiKey)
                                             .AppendPathSegment("api/Customer")
                                             .AppendPathSegment(applicationId)
                                             .AppendPathSegment("withdraw");

        // Same rule as GetCustomerInProgressApplications: the API key is always sent, the bearer
        // token only for an authenticated session.
        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }

        // The same Guid is also posted as the JSON body, so it reaches the server both in the path
        // and in the payload; the reply is not read.
        await request.PostJsonAsync(applicationId, cancellationToken: cancellation);
    }

    /// <summary>
    /// Sends a text to initiate the Plaid link process.
    /// </summary>
    public async Task<PhoneVerficationResponseModel> SendTextPlaidLink(SendTextModel request)
    {
        // Routes under api/Communication rather than api/Customer, posting the text request and
        // reading back a PhoneVerficationResponseModel.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("api/Communication/SendTextPlaidLink")
                                    .PostJsonAsync(request)
                                    .ReceiveJson<PhoneVerficationResponseModel>();
    }

    public async Task<SendEmailResponse> SendEmailPlaidLink(SendEmailModel request)
    {
        // Email counterpart to SendTextPlaidLink in the same Communication route group, returning
        // a SendEmailResponse.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("api/Communication/SendEmailPlaidLink")
                                    .PostJsonAsync(request)
                                    .ReceiveJson<SendEmailResponse>();
    }

    /// <summary>
    /// Retrieves the LMS customer portal configuration for the current company and stores it on the session context.
    /// </summary>
    public async Task<ClientConfigurationModel> GetClientConfiguration()
    {
        // Four single segments produce .../api/customerportal/company/configuration; no company id
        // is sent in the path.
        var response = await sessionContext.RelatedProducts.ApiUrl
                                        .WithHeader("x-api-key", sessionContext.ApiKey)
                                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                        .AppendPathSegment("api")
                                        .AppendPathSegment("customerportal")
                                        .AppendPathSegment("company")
                                        .AppendPathSegment("configuration")
                                        .GetJsonAsync<ClientConfigurationModel>();
        // Stores the fetched configuration on the session before returning, so later code reading
        // the session sees it; this is the only place the provider writes to the session.
        sessionContext.SetCustomerPortalConfiguration(response);

        // Returns the session's value rather than the local response, so the caller gets whatever
        // SetCustomerPortalConfiguration kept.
        return sessionContext.CpConfiguration;
    }


    /// <summary>
    /// Gets the Public Loan ID from the HdrId field database for a loan.
    /// </summary>
    /// <param name="hdrId">The HdrId of the loan</param>
    /// <returns>The Public Loan ID of the loan</returns>
    public async Task<string> GetPublicLoanId(uint hdrId)
    {
        // Reads the reply as raw text, since the public id is a string; no JSON parsing is
        // applied.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("/api/Customer/GetPublicLoanId")
                                    .AppendPathSegment(hdrId)
                                    .GetStringAsync();
    }

    public async Task<BankConfig?> GetBankPrefered(uint customerId, uint storeId)
    {
        // Customer id then store id after api/Customer/GetBankPreferred; the reply is parsed into
        // a BankConfig.
        return await sessionContext.RelatedProducts.ApiUrl
                                    .WithHeader("x-api-key", sessionContext.ApiKey)
                                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                    .AppendPathSegment("api/Customer")
                                    .AppendPathSegment("GetBankPreferred")
                                    .AppendPathSegment(customerId)
                                    .AppendPathSegment(storeId)
                                    .GetJsonAsync<BankConfig>();
    }

    #endregion

}
