/*
 * Wraps a remote HTTP API and two JavaScript functions behind one provider. The API calls fetch
 * reference data (states, countries, option lists, languages, suffixes), custom field definitions
 * and values, balance types and a document-scan command. Every HTTP call starts from the base
 * address in the session's related products. Nearly every call adds the session's API key header
 * and a bearer token. Nothing is cached between calls, so each call reads the current key and
 * token from the session context. Failures surface in three ways: bare rethrow, console write then
 * rethrow, or conversion into a plain Exception carrying the response body.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Flurl.Http;
using Microsoft.JSInterop;
using System;
using System.Net.Http;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Company;
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using Country = Zenlaria.Shared.Api.Models.System.Country;



namespace Zenlaria.App.Lms.Providers
{
    /// <summary>
    /// Holds no data of its own beyond the two injected services, so one instance can serve any
    /// number of calls as long as the session context stays current.
    /// </summary>
    public class SystemProvider : ISystemProvider
    {
        /// <summary>
        /// Supplies the API base address, the API key and the bearer token; they are read at the
        /// moment each request is built, so a refreshed token is used by the next call without
        /// rebuilding this provider.
        /// </summary>
        private readonly SessionContext sessionContext;
        /// <summary>
        /// Used only by the two scanner methods, which call browser-side JavaScript functions by
        /// name.
        /// </summary>
        private IJSRuntime runtime;

        /// <summary>
        /// Both dependencies are checked here, so a missing one fails at construction with
        /// ArgumentNullException instead of at the first request.
        /// </summary>
        public SystemProvider(IJSRuntime runtime, SessionContext sessionContext)
        {
            this.runtime = runtime ?? throw new ArgumentNullException(nameof(runtime));
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }

        /// <summary>
        /// GetStates
        /// </summary>
        public async Task<StateResult> GetStates(CancellationToken cancellation)
        {
            // Flurl turns the base URL string into a request, adds both headers and issues a GET;
            // a non-success status makes GetJsonAsync throw FlurlHttpException, which is not
            // caught here.
            return await
                sessionContext
                .RelatedProducts
                .ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                .AppendPathSegment("api/System/States/ByAuth")
                .GetJsonAsync<StateResult>(cancellation);
        }



        /// <summary>
        /// GetStatesByCountryId
        /// </summary>
        public async Task<StateResult> GetStatesByCountryId(uint countryId, CancellationToken cancellation)
        {
            // Flurl keeps exactly one slash between segments, so the trailing slash on the first
            // segment does not double up; countryId 5 gives ApiUrl/api/System/States/ByAuth/5.
            return await
                sessionContext
                   .RelatedProducts
                   .ApiUrl
                   .WithHeader("x-api-key", sessionContext.ApiKey)
                   .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                   .AppendPathSegment("api/System/States/ByAuth/")
                   .AppendPathSegment(countryId)
                   .GetJsonAsync<StateResult>(cancellation);
        }


        /// <summary>
        /// GetOptionItems
        /// </summary>
        public async Task<OptionItem[]> GetOptionItems(OptionClass optionClass, CancellationToken cancellation)
        {
            try
            {
                // The enum is sent by its member name, not its numeric value, giving a path of the
                // form ApiUrl/api/options/classes/{name}/items/ByAuth.
                return await
                    sessionContext
                        .RelatedProducts
                        .ApiUrl
                        .WithHeader("x-api-key", sessionContext.ApiKey)
                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                        .AppendPathSegment("/api/options/classes")
                        .AppendPathSegment(Enum.GetName(optionClass))
                        .AppendPathSegment("items/ByAuth")
                        .GetJsonAsync<OptionItem[]>(cancellation);
            }
            catch (System.Exception)
            {
                // Rethrowing with a bare throw keeps the original exception and stack trace, so
                // callers see the same FlurlHttpException they would without this block.
                throw;
            }
        }

        public async Task<string[]> GetOptionClasses(CancellationToken cancellation)
        {
            try
            {
                // Hits the same classes path as GetOptionItems but without a class name, and
                // returns the raw string array from the response.
                return
                    await
                        sessionContext
                           .RelatedProducts
                           .ApiUrl
                           .WithHeader("x-api-key", sessionContext.ApiKey)
                           .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                           .AppendPathSegment("/api/options/classes")
                           .GetJsonAsync<string[]>(cancellation);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// GetTranslatedOptionItem
        /// </summary>
        public async Task<IDictionary<uint, string>> GetTranslatedOptionItem(OptionClass optionClass, string cultureName, CancellationToken cancellation)
        {
            // The items come from GetOptionItems, so any HTTP failure there propagates out of this
            // method before the dictionary is built.
            var r = await GetOptionItems(optionClass, new CancellationToken());
            // Keyed by OptionItemId, giving callers a direct lookup from an option id to the text
            // to display.
            var result = new Dictionary<uint, string>();
            foreach (var item in r)
            {
                // The match is against the cultureName argument. When no
                // language entry matches, FirstOrDefault gives null and the untranslated Item is
                // used instead.
                var res = item.Languages.Where(x => x.CultureName == cultureName).Select(x => x.Item).FirstOrDefault();
                // Dictionary.Add throws ArgumentException if two items share an OptionItemId.
                // Example: item 7 with Item "Red" and a language entry es-ES "Rojo" maps 7 to
                // "Rojo" for es-ES and to "Red" for fr-FR.
                result.Add(item.OptionItemId, res ?? item.Item);
            }

            return result;
        }

        /// <summary>
        /// GetSuffixList
        /// </summary>
        public async Task<List<SystemSuffix>> GetSuffixList()
        {
            // Sends only the API key header, with no bearer token and no cancellation token, so
            // the request runs until it completes or fails.
            return
                await
                    sessionContext
                        .RelatedProducts
                        .ApiUrl
                        .WithHeader("x-api-key", sessionContext.ApiKey)
                        .AppendPathSegment("/api/System/Suffix/GetSuffixList")
                        .GetJsonAsync<List<SystemSuffix>>();
        }


        /// <summary>
        /// GetMaritalStatusList
        /// </summary>
        public async Task<SystemMaritalStatusResponse> GetMaritalStatusList(CancellationToken cancellation)
        {
            // Sends only the API key header; the whole response is deserialized into one response
            // object rather than a list.
            return
                await
                    sessionContext
                        .RelatedProducts
                        .ApiUrl
                        .WithHeader("x-api-key", sessionContext.ApiKey)
                        .AppendPathSegment("/api/System/MaritalStatus")
                        .GetJsonAsync<SystemMaritalStatusResponse>(cancellation);
        }


        /// <summary>
        /// GetLanguageList
        /// </summary>

        public async Task<List<SystemLanguage>> GetLanguageList(CancellationToken cancellation)
        {
            // Sends only the API key header and honours the caller's cancellation token.
            return
                await
                   sessionContext
                        .RelatedProducts
                        .ApiUrl
                        .WithHeader("x-api-key", sessionContext.ApiKey)
                        .AppendPathSegment("/api/System/Language")
                        .GetJsonAsync<List<SystemLanguage>>(cancellation);
        }

        /// <summary>
        /// GetBusinessTypes
        /// </summary>
        public async Task<OptionItem[]> GetBusinessTypes()
        {
            // Sends both headers, but takes no cancellation token.
            return
                await
                    sessionContext
                        .RelatedProducts
                        .ApiUrl
                        .WithHeader("x-api-key", sessionContext.ApiKey)
                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                        .AppendPathSegment("/api/options/GetBusinessTypes")
                        .GetJsonAsync<OptionItem[]>();
        }

        /// <summary>
        /// GetOldLmsUrl
        /// </summary>

        public string GetOldLmsUrl()
        {

            // The null-coalescing fallback means callers get an empty string instead of null when
            // no classic address is configured.
            return
                sessionContext.RelatedProducts.ClassicLmsUrl ?? string.Empty;
           
        }

        /// <summary>
        /// Returns the full country list for the authenticated caller; no cancellation token is
        /// passed, so the request cannot be cancelled from here.
        /// </summary>
        public async Task<List<Country>> GetCountries() =>
            await
                sessionContext
                    .RelatedProducts
                    .ApiUrl
                    .WithHeader("x-api-key", sessionContext.ApiKey)
                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                    .AppendPathSegment("/api/System/Countries/ByAuth")
                    .GetJsonAsync<List<Country>>();

        /// <summary>
        /// Returns a single country object from the Default endpoint rather than a list.
        /// </summary>
        public async Task<Country> GetSystemCountry() =>
            await
                sessionContext
                    .RelatedProducts
                    .ApiUrl
                    .WithHeader("x-api-key", sessionContext.ApiKey)
                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                    .AppendPathSegment("/api/System/Countries/Default")
                    .GetJsonAsync<Country>();
        /// <summary>
        /// The state id becomes the last path segment, so stateId 12 requests
        /// ApiUrl/api/System/Countries/ByState/12.
        /// </summary>
        public async Task<Country> GetCountryByStateId(uint stateId, CancellationToken cancellation) =>
            await
                sessionContext
                    .RelatedProducts
                    .ApiUrl
                    .WithHeader("x-api-key", sessionContext.ApiKey)
                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                    .AppendPathSegment("/api/System/Countries/ByState")
                    .AppendPathSegment(stateId)
                    .GetJsonAsync<Country>(cancellation);

        /// <summary>
        /// The customerId argument is appended as the final segment under the Company credit card
        /// processor settings path, for example customerId 3 gives
        /// .../CreditCardProcessors/Settings/3.
        /// </summary>
        public async Task<CreditCardProcessorSettingsResponse> GetCreditCardProcessorSettings(uint customerId, CancellationToken cancellation) =>
         await
                sessionContext
                    .RelatedProducts
                    .ApiUrl
                    .WithHeader("x-api-key", sessionContext.ApiKey)
                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                    .AppendPathSegment("/api/Company/CreditCardProcessors/Settings")
                    .AppendPathSegment(customerId)
                    .GetJsonAsync<CreditCardProcessorSettingsResponse>(cancellation);

        /// <summary>
        /// The company id is the last path segment, and the response is deserialized into one
        /// SystemData object.
        /// </summary>
        public async Task<SystemData> GetInitialData(uint companyId) =>
            await
                sessionContext
                    .RelatedProducts
                    .ApiUrl
                    .WithHeader("x-api-key", sessionContext.ApiKey)
                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                    .AppendPathSegment("/api/System/GetInitialData")
                    .AppendPathSegment(companyId)
                    .GetJsonAsync<SystemData>();

        /// <summary>
        /// The integer flag type is appended as text, so 4 requests
        /// ApiUrl/api/System/GetFeatureFlag/4. The JSON body must be a boolean literal for
        /// GetJsonAsync&lt;bool&gt; to succeed. Only the Authorization header is added.
        /// </summary>
        public async Task<bool> GetFeatureFlag(int featureFlagType) =>
            await
                sessionContext
                    .RelatedProducts
                    .ApiUrl
                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                    .AppendPathSegment("api/System/GetFeatureFlag")
                    .AppendPathSegment(featureFlagType)
                    .GetJsonAsync<bool>();

        /// <summary>
        /// The caller chooses T, and the response body is deserialized into that type. The form
        /// enum and then the group enum are appended as two separate segments, in that order.
        /// </summary>
        public async Task<T> GetFormRequiredFields<T>(RequiredFieldsForm requiredFieldsForm, RequiredFieldsGroup requiredFieldsGroup, CancellationToken cancellationToken = default) =>
            await
                sessionContext
                    .RelatedProducts
                    .ApiUrl
                    .WithHeader("x-api-key", sessionContext.ApiKey)
                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                    .AppendPathSegment("/api/System/tools/FormRequiredFields")
                    .AppendPathSegments(requiredFieldsForm,
                    requiredFieldsGroup)
                    .GetJsonAsync<T>(cancellationToken);

        public async Task<List<CustomFieldModel>> GetCustomFields(uint categoryId)
        {
            try
            {
                // The category id is the only segment after the endpoint name, and the response is
                // a list of field definitions.
                return
                    await
                        sessionContext
                            .RelatedProducts
                            .ApiUrl
                            .WithHeader("x-api-key", sessionContext.ApiKey)
                            .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                            .AppendPathSegment("/api/customfields/GetCustomFields")
                            .AppendPathSegments(categoryId)
                            .GetJsonAsync<List<CustomFieldModel>>();
            }
            catch (Exception e)
            {
                // Writes the exception to standard output and then rethrows it unchanged, so
                // callers still have to handle the FlurlHttpException or deserialization error
                // themselves.
                Console.WriteLine(e);
                throw;
            }
        }

        public async Task<CustomFieldModel> GetCustomFieldInfo(uint customFieldId)
        {
            try
            {
                // Looks up one field definition by its id; the same console-and-rethrow handling
                // as GetCustomFields applies.
                return
                    await
                        sessionContext
                            .RelatedProducts
                            .ApiUrl
                            .WithHeader("x-api-key", sessionContext.ApiKey)
                            .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                            .AppendPathSegment("/api/customfields/GetCustomFieldInfo")
                            .AppendPathSegments(customFieldId)
                            .GetJsonAsync<CustomFieldModel>();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }

        }
        public async Task<List<CustomFieldValueModel>> GetFieldValues(long fieldId, long recordId)
        {
       
            try
            {
                // Field id then record id are appended as two segments, so fieldId 9 and recordId
                // 100 request .../GetFieldValues/9/100.
                return
                    await
                        sessionContext
                           .RelatedProducts
                           .ApiUrl
                           .WithHeader("x-api-key", sessionContext.ApiKey)
                           .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                           .AppendPathSegment("/api/customfields/GetFieldValues")
                           .AppendPathSegments(fieldId, recordId)
                           .GetJsonAsync<List<CustomFieldValueModel>>();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public async Task<List<CustomFieldValueDataModel>> GetValuesForCustomer(uint customerId)
        {
            try
            {
                // The id is placed into the path by string interpolation rather than a separate
                // segment call, so customerId 42 gives .../GetValuesForCustomer/42.
                return
                    await
                        sessionContext
                            .RelatedProducts
                            .ApiUrl
                            .WithHeader("x-api-key", sessionContext.ApiKey)
                            .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                            .AppendPathSegment($"/api/customfields/GetValuesForCustomer/{customerId}")
                            .GetJsonAsync<List<CustomFieldValueDataModel>>();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }

        }
        
        public async Task<List<CustomFieldDefinedValueModel>> GetDefinedFieldValues(List<uint> fieldIds, uint? customerId = null)
        {
            try
            {
                // Both inputs travel in a JSON request body rather than the path; CustomerId stays
                // null when the caller omits it.
                GetDefinedValuesRequest req = new GetDefinedValuesRequest { FieldIds = fieldIds, CustomerId = customerId };
                // PostJsonAsync serializes the request, and ReceiveJson then deserializes the
                // response body into the list of defined values.
                return
                    await
                        sessionContext
                            .RelatedProducts
                            .ApiUrl
                            .WithHeader("x-api-key", sessionContext.ApiKey)
                            .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                            .AppendPathSegment("/api/customfields/GetDefinedFieldValues")
                            .PostJsonAsync(req)
                            .ReceiveJson<List<CustomFieldDefinedValueModel>>();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// The values of one record of a category, for the fields defined at the given levels (0 =
        /// all of that level); the ids are appended in the same order as GetDefinedFields, then the
        /// record id.
        /// </summary>
        public async Task<List<CustomFieldValueDataModel>> GetValuesForRecord(uint zoneId, uint divisionId, uint regionId, uint districtId, uint storeId, Zenlaria.Lms.Api.Enumeration.CustomFieldCategory category, uint recordId)
        {
            try
            {
                // The category comes first, ahead of the five level ids and the record id, so the
                // segment order must match what the endpoint expects or values for the wrong level
                // come back.
                return
                    await
                        sessionContext
                            .RelatedProducts
                            .ApiUrl
                            .WithHeader("x-api-key", sessionContext.ApiKey)
                            .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                            .AppendPathSegment("/api/customfields/GetValuesForRecord")
                            .AppendPathSegments(category, zoneId, divisionId, regionId, districtId, storeId, recordId)
                            .GetJsonAsync<List<CustomFieldValueDataModel>>();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public async Task<List<CustomFieldModel>> GetDefinedFields(Zenlaria.Lms.Api.Enumeration.CustomFieldCategory category, long zoneId, long divisionId, long regionId, long districtId,
            long storeId)
        {
            try
            {
                // Each argument is appended as its own segment in a fixed order: category, zone,
                // division, region, district, store. For example, zone 1 with the other levels 0
                // gives .../GetDefinedFields/{category}/1/0/0/0/0.
                return
                    await
                        sessionContext
                            .RelatedProducts
                            .ApiUrl
                            .WithHeader("x-api-key", sessionContext.ApiKey)
                            .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                            .AppendPathSegment("/api/customfields/GetDefinedFields")
                            .AppendPathSegments(category)
                            .AppendPathSegments(zoneId)
                            .AppendPathSegments(divisionId)
                            .AppendPathSegments(regionId)
                            .AppendPathSegments(districtId)
                            .AppendPathSegments(storeId)
                            .GetJsonAsync<List<CustomFieldModel>>();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
        public async Task SaveFieldValue(CustomFieldValueModel value)
        {
            try
            {
                
                    // The value is posted as JSON and the response body is not read; the task
                    // completes once the request succeeds, and a non-success status throws.
                    await
                        sessionContext
                           .RelatedProducts
                           .ApiUrl
                           .WithHeader("x-api-key", sessionContext.ApiKey)
                           .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                           .AppendPathSegment("/api/customfields/SaveFieldValue")
                           .PostJsonAsync(value);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }


        }

        public async Task SaveOfUpdateFieldValues(IEnumerable<CustomFieldValueModel> values)
        {
            try
            {
                // The whole collection goes out in one POST as a JSON array, so the server
                // receives every value in a single request rather than one call per value.
                await
                    sessionContext
                        .RelatedProducts
                        .ApiUrl
                        .WithHeader("x-api-key", sessionContext.ApiKey)
                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                        .AppendPathSegment("/api/customfields/SubmitCustomFieldValues")
                        .PostJsonAsync(values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }


        }

        /// <summary>
        /// The customer id and the scan type are appended after the document_scan path, in that
        /// order, and the returned command model is the input that CheckScan expects.
        /// </summary>
        public async Task<ProtocolHandlerCommandModel> GetProtocolHandlerCommand(uint? customerId, string scanType) =>
            await
                sessionContext
                    .RelatedProducts
                    .ApiUrl
                    .WithHeader("x-api-key", sessionContext.ApiKey)
                    .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                    .AppendPathSegment("/api/protocol_handler/command/document_scan")
                    .AppendPathSegments(customerId)
                    .AppendPathSegments(scanType)
                    .GetJsonAsync<ProtocolHandlerCommandModel>();

        /// <summary>
        /// Passes thirteen fields of the command model to the JavaScript function checkScan by
        /// position, so their order here must match that function's parameter list.
        /// </summary>
        public async Task CheckScan(ProtocolHandlerCommandModel phCmd) =>
        await
            runtime
            .InvokeVoidAsync("checkScan", phCmd.cmd, phCmd.ts, phCmd.signature, phCmd.sessionId, phCmd.companyId, phCmd.userId, phCmd.customerId,
                phCmd.hdrId, phCmd.transId, phCmd.dsUrl, phCmd.device, phCmd.module, phCmd.checksonly);

        /// <summary>
        /// Calls the JavaScript function vphEndScanner with no arguments and waits for it to
        /// finish; it does not call the API.
        /// </summary>
        public async Task EndVPHScan() =>
        await
            runtime
            .InvokeVoidAsync("vphEndScanner");

        public async Task<IEnumerable<AdditionalBalanceType>> GetAdditionalBalanceTypes()
        {
            try
            {
                // Sends both headers and returns the balance types as a sequence.
                return
                    await
                        sessionContext
                            .RelatedProducts
                            .ApiUrl
                            .WithHeader("x-api-key", sessionContext.ApiKey)
                            .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                            .AppendPathSegment("/api/System/GetAdditionalBalanceTypes")
                            .GetJsonAsync<IEnumerable<AdditionalBalanceType>>();
            }
            catch (FlurlHttpException ex)
            {
                // Replaces the FlurlHttpException with a plain Exception whose message is the
                // response body text, so callers lose the status code and exception type but can
                // show the server's message.
                throw new Exception(await ex.GetResponseStringAsync());
            }
        }

        /// <summary>
        /// Create Additional Balance Type.
        /// </summary>
        public async Task CreateAdditionalBalanceType(string balanceType)
        {
            try
            {
                // The bare string is serialized as a JSON string literal in the request body, with
                // no wrapping object; HTTP failures become plain Exceptions carrying the response
                // body.
                await
                    sessionContext
                        .RelatedProducts
                        .ApiUrl
                        .WithHeader("x-api-key", sessionContext.ApiKey)
                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                        .AppendPathSegment("/api/System/AddAdditionalBalanceType")
                        .PostJsonAsync(balanceType);
            }
            catch (FlurlHttpException ex)
            {
                throw new Exception(await ex.GetResponseStringAsync());
            }
        }

        public async Task DeleteAdditionalBalanceType(uint additionalBalanceTypeId)
        {
            try
            {
                // The id is sent as a bare JSON number in the body of a POST rather than in the
                // path; HTTP failures become plain Exceptions carrying the response body.
                await
                    sessionContext
                        .RelatedProducts
                        .ApiUrl
                        .WithHeader("x-api-key", sessionContext.ApiKey)
                        .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                        .AppendPathSegment("/api/System/DeleteAdditionalBalanceType")
                        .PostJsonAsync(additionalBalanceTypeId);
            }
            catch (FlurlHttpException ex)
            {
                throw new Exception(await ex.GetResponseStringAsync());
            }
        }
    }
}
