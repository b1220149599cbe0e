using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Company;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using Zenlaria.App.Components.Models;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;

namespace Zenlaria.App.Components.Providers
{
    /// <summary>
    /// System lookups, custom fields, countries, feature flags and protocol handler scans.
    /// </summary>
    public interface ISystemProvider
    {
        /// <summary>
        /// GetStates has no country filter, while GetStatesByCountryId limits states to one
        /// country.
        /// </summary>
        Task<StateResult> GetStates(CancellationToken cancellation = default);
        Task<StateResult> GetStatesByCountryId(uint countryId, CancellationToken cancellation);
        /// <summary>
        /// Option items are grouped by OptionClass, and GetOptionClasses lists the class names.
        /// </summary>
        Task<OptionItem[]> GetOptionItems(OptionClass optionClass, CancellationToken cancellation = default);
        /// <summary>
        /// Maps option ids to text translated for the given culture name.
        /// </summary>
        Task<IDictionary<uint, string>> GetTranslatedOptionItem(OptionClass optionClass, string cultureName, CancellationToken cancellation);
        /// <summary>
        /// Unlike most lookups here, this takes no cancellation token.
        /// </summary>
        Task<List<SystemSuffix>> GetSuffixList();

        /// <summary>
        /// Returns a response model, not a list, unlike the language lookup below.
        /// </summary>
        Task<SystemMaritalStatusResponse> GetMaritalStatusList(CancellationToken cancellation);
        /// <summary>
        /// Returns the system languages.
        /// </summary>
        Task<List<SystemLanguage>> GetLanguageList(CancellationToken cancellation);
        /// <summary>
        /// Business types come back as option items.
        /// </summary>
        Task<OptionItem[]> GetBusinessTypes();
        /// <summary>
        /// Lists custom fields by category id.
        /// </summary>
        Task<List<CustomFieldModel>> GetCustomFields(uint categoryId);
        /// <summary>
        /// Returns the definition of one custom field.
        /// </summary>
        Task<CustomFieldModel> GetCustomFieldInfo(uint customFieldId);
        /// <summary>
        /// Returns the option class names.
        /// </summary>
        Task<string[]> GetOptionClasses(CancellationToken cancellation = default);
        /// <summary>
        /// Get the custom field value info
        /// </summary>
        /// <param name="fieldId">Field Id</param>
        /// <param name="recordId">Custom field record Id being called</param>
        /// <remarks>Generally this call doesn't work as is so use <see cref="ISystemProvider.GetFieldValues(long, long)."/> in most cases</remarks>
        /// <returns>List of <see cref="CustomFieldValueModel" /></returns>
        Task<List<CustomFieldValueModel>> GetFieldValues(long fieldId, long recordId);

        /// <summary>
        /// Get the custom field value Data
        /// </summary>
        /// <param name="zoneId">0 for all zones or specific zone ID</param>
        /// <param name="divisionId">0 for all divisions or specific division ID</param>
        /// <param name="regionId">0 for all regions or specific region ID</param>
        /// <param name="districtId">0 for all districts or specific district ID</param>
        /// <param name="storeId">0 for all stores or specific store ID</param>
        /// <param name="category">Category being called</param>
        /// <param name="recordId">Custom field record Id being called</param>
        /// <returns>List of <see cref="List<CustomFieldValueDataModel>" /></returns>
        Task<List<CustomFieldValueDataModel>> GetValuesForRecord(uint zoneId, uint divisionId, uint regionId, uint districtId, uint storeId, CustomFieldCategory category, uint recordId);
        Task<List<CustomFieldValueDataModel>> GetValuesForCustomer(uint customerId);

        /// <summary>
        /// Save the custom field value
        /// </summary>
        /// <param name="value">CustomFieldValueModel Objects</param>
        Task SaveFieldValue(CustomFieldValueModel value);

        /// <summary>
        /// Synchronous, so it is served without a remote call and can run during rendering.
        /// </summary>
        string GetOldLmsUrl();

        /// <summary>
        /// Ends a protocol handler scan started through GetProtocolHandlerCommand.
        /// </summary>
        Task EndVPHScan();

        /// <summary>
        /// Lists every country.
        /// </summary>
        Task<List<Country>> GetCountries();
        /// <summary>
        /// Returns the country the system is set to.
        /// </summary>
        Task<Country> GetSystemCountry();
        /// <summary>
        /// Finds the country that contains the given state.
        /// </summary>
        Task<Country> GetCountryByStateId(uint stateId, CancellationToken cancellation);
        /// <summary>
        /// Processor settings are looked up per customer.
        /// </summary>
        Task<CreditCardProcessorSettingsResponse> GetCreditCardProcessorSettings(uint customerId, CancellationToken cancellation);
        /// <summary>
        /// Loads the startup data for one company.
        /// </summary>
        Task<SystemData> GetInitialData(uint companyId);
        /// <summary>
        /// The flag type is a raw int, so pass the intended flag value.
        /// </summary>
        Task<bool> GetFeatureFlag(int featureFlagType);
        /// <summary>
        /// T must match the shape stored for the chosen form and group, or the result will not
        /// deserialize.
        /// </summary>
        Task<T> GetFormRequiredFields<T>(RequiredFieldsForm requiredFieldsForm, RequiredFieldsGroup requiredFieldsGroup, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes several field ids in one call.
        /// </summary>
        Task<List<CustomFieldDefinedValueModel>> GetDefinedFieldValues(List<uint> fieldIds, uint? customerId = null);
        /// <summary>
        /// A null customer id requests a command that is not tied to a customer.
        /// </summary>
        Task<ProtocolHandlerCommandModel> GetProtocolHandlerCommand(uint? customerId, string scanType);
        /// <summary>
        /// Pass the command returned by GetProtocolHandlerCommand.
        /// </summary>
        Task CheckScan(ProtocolHandlerCommandModel phCmd);
        /// <summary>
        /// Here 0 at a level means all of that level, as in GetValuesForRecord, but the ids are
        /// long.
        /// </summary>
        Task<List<CustomFieldModel>> GetDefinedFields(CustomFieldCategory category, long zoneId, long divisionId, long regionId, long districtId, long storeId);
        /// <summary>
        /// Saves or updates many values in one call.
        /// </summary>
        Task SaveOfUpdateFieldValues(IEnumerable<CustomFieldValueModel> values);
        /// <summary>
        /// Additional balance types can be listed, created by name and deleted by id.
        /// </summary>
        Task<IEnumerable<AdditionalBalanceType>> GetAdditionalBalanceTypes();
        Task CreateAdditionalBalanceType(string balanceType);
        Task DeleteAdditionalBalanceType(uint additionalBalanceTypeId);
    }
}
