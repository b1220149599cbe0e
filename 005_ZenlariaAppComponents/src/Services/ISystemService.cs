/*
 * Declares system-wide lookups for a company: states and countries, phone types, suffixes, marital
 * statuses, languages, option lists, business types, feature flags and custom fields. It also
 * covers card processor settings, protocol-handler scan commands and additional balance types,
 * which can be created and deleted. Many results are nullable, so callers must handle a missing
 * list.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Microsoft.Extensions.Configuration;
using Zenlaria.App.Components.Models;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Company;
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using MethodBase = System.Reflection.MethodBase;

namespace Zenlaria.App.Components.Services
{
    public interface ISystemService
    {
        /// <summary>
        /// Takes a company id and returns no data, so the getters below take none.
        /// </summary>
        Task SetSystemData(uint companyId);
        Task<List<StateModel>?> GetStates(CancellationToken cancellation = default);
        Task<List<StateModel>?> GetStatesByCountryId(uint countryId, CancellationToken cancellation = default);
        Task<OptionItem[]?> GetPhoneTypes(CancellationToken cancellation = default);
        /// <summary>
        /// Unlike GetPhoneTypes, the result here is not nullable and is a single item.
        /// </summary>
        Task<OptionItem> GetCellPhoneType(CancellationToken cancellation = default);
        Task<List<SystemSuffix>?> GetSuffixes(CancellationToken cancellation = default);
        Task<List<SystemMaritalStatus>?> GetMaritalStatuses(CancellationToken cancellation = default);
        Task<List<SystemLanguage>?> GetLanguages(CancellationToken cancellation = default);
        /// <summary>
        /// The general form of the option lookups, chosen by an OptionClass value.
        /// </summary>
        Task<OptionItem[]?> GetOptionItem(OptionClass optionClass, CancellationToken cancellation = default);
        Task<OptionItem[]?> GetBusinessTypes(bool forceRefresh = false);
        string GetOldLmsUrl();
        Task<List<Country>> GetCountries();
        Task<Country> GetSystemCountry();
        Task<Country> GetCountryByStateId(uint stateId, CancellationToken cancellation = default);
        Task<CreditCardProcessorSettingsResponse?> GetCreditCardProcessorSettings(uint customerId, CancellationToken cancellation = default);
        Task<bool> GetFeatureFlag(FeatureFlagType featureFlagType);
        Task<CustomFieldModel?> GetCustomFieldInfo(uint customFieldId);
        /// <summary>
        /// customerId is optional, so defined values can be asked for by field ids alone.
        /// </summary>
        Task<List<CustomFieldDefinedValueModel>?> GetDefinedFieldValues(List<uint> fieldIds, uint? customerId = null);
        /// <summary>
        /// The scan type is a free string, and the returned command is nullable.
        /// </summary>
        Task<ProtocolHandlerCommandModel?> GetProtocolHandlerCommand(uint customerId, string scanType);
        /// <summary>
        /// Takes the command returned by GetProtocolHandlerCommand.
        /// </summary>
        Task CheckScan(ProtocolHandlerCommandModel phCmd);
        /// <summary>
        /// Takes no arguments, so the scan it ends comes from state held by the implementation.
        /// </summary>
        Task EndVPHScan();
        Task<IEnumerable<AdditionalBalanceType>> GetAdditionalBalanceTypes();
        Task CreateAdditionalBalanceType(string balanceType);
        Task DeleteAdditionalBalanceType(uint additionalBalanceTypeId);
    }
}
