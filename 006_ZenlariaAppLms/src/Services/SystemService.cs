/*
 * Caches reference data for the current company in memory and hands other lookups straight to the
 * system provider. Most lists are filled either all at once by SetSystemData or lazily on first
 * request. Each cached getter treats null as "not loaded", so it calls the provider only while its
 * field is null and returns the same list afterwards. SetSystemData must run on a company change
 * to drop the previous company's data. States by country, option classes, country lookups, feature
 * flags, custom fields and balance types are not cached.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Zenlaria.App.Components.Providers;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models;
using Zenlaria.App.Components.Models;
using System.Threading;
using Zenlaria.Shared.Api.Models.Loan;
using System.Linq;


namespace Zenlaria.App.Lms.Services
{
    public class SystemService : Zenlaria.App.Components.Services.ISystemService
    {
        private readonly ISystemProvider systemProvider;

        public SystemService(ISystemProvider systemProvider)
        {
            this.systemProvider = systemProvider;
        }

        /// <summary>
        /// Company whose data is loaded; null until the first SetSystemData, so the first call
        /// always loads.
        /// </summary>
        private uint? CompanyId { get; set; }
        private OptionItem[] PhoneTypes { get; set; }
        private List<StateModel> States { get; set; }

        private List<SystemSuffix> Suffixes { get; set; }
        private List<SystemMaritalStatus> MaritalStatuses { get; set; }
        private List<SystemLanguage> Languages { get; set; }
        private List<Country> Countries { get; set; }
        private OptionItem[] BusinessTypes { get; set; }
        private Zenlaria.Shared.Api.Models.Company.CreditCardProcessorSettingsResponse CardProcessorSettings { get; set; }
        /// <summary>
        /// Customer whose card processor settings are held in CardProcessorSettings.
        /// </summary>
        private uint? CardProcessorCustomerId { get; set; }

        private string OldLmsUrl { get; set; }

        public async Task SetSystemData(uint companyId)
        {
            // The nullable id differs from companyId when nothing is loaded yet or the company
            // changed. A repeat call for the same company does nothing and keeps the cached lists.
            if (this.CompanyId != companyId)
            {
                this.CompanyId = companyId;

                // Fields are cleared before the await, so if GetInitialData throws, the getters
                // fetch again instead of returning the old company's lists. Card processor
                // settings are cleared here but not refilled, so the next
                // GetCreditCardProcessorSettings call always goes to the provider.
                this.States = null;
                this.PhoneTypes = null;
                this.Suffixes = null;
                this.MaritalStatuses = null;
                this.Languages = null;
                this.Countries = null;
                this.BusinessTypes = null;
                this.CardProcessorSettings = null;

                // One provider call supplies all seven cached lists.
                Zenlaria.Shared.Api.Models.System.SystemData data = await this.systemProvider.GetInitialData(companyId);
                this.States = data.States;
                this.PhoneTypes = data.PhoneTypes;
                this.Suffixes = data.Suffixes;
                this.MaritalStatuses = data.MaritalStatuses;
                this.Languages = data.Languages;
                this.Countries = data.Countries;
                this.BusinessTypes = data.BusinessTypes;

            }
        }

        public async Task<List<StateModel>> GetStates(CancellationToken cancellation = default)
        {
            if (this.States == null)
            {
                // Only the Items of the provider's response are kept.
                this.States = (await this.systemProvider.GetStates(cancellation)).Items;
            }

            return this.States;
        }

        /// <summary>
        /// Every call goes to the provider, unlike GetStates.
        /// </summary>
        public async Task<List<StateModel>> GetStatesByCountryId(uint countryId, CancellationToken cancellation = default)
        {
            return (await this.systemProvider.GetStatesByCountryId(countryId, cancellation)).Items;
        }

        public async Task<OptionItem[]> GetPhoneTypes(CancellationToken cancellation = default)
        {
            if (this.PhoneTypes == null)
            {
                this.PhoneTypes = await this.systemProvider.GetOptionItems(OptionClass.PhoneTypes, cancellation);
            }
            return this.PhoneTypes;
        }

        /// <summary>
        /// Matches phone types whose Item contains "cell" in any letter case, such as "Cell Phone"
        /// or "Mobile/Cell". It returns the first match in provider order, or null when none match.
        /// It goes through GetPhoneTypes, so the cached list is reused.
        /// </summary>
        public async Task<OptionItem> GetCellPhoneType(CancellationToken cancellation = default)
        {
            List<OptionItem> types = (await GetPhoneTypes()).Where(t => t.Item.ToLower().Contains("cell")).ToList();

            return types.FirstOrDefault();
        }

        public async Task<List<SystemSuffix>> GetSuffixes(CancellationToken cancellation = default)
        {
            if(this.Suffixes == null)
            {
                this.Suffixes = await this.systemProvider.GetSuffixList();
            }

            return this.Suffixes;


        }

        public async Task<List<SystemMaritalStatus>> GetMaritalStatuses(CancellationToken cancellation = default)
        {
            if(this.MaritalStatuses == null)
            {
                this.MaritalStatuses = (await this.systemProvider.GetMaritalStatusList(cancellation)).Items;
            }

            return this.MaritalStatuses;
        }

        public async Task<List<SystemLanguage>> GetLanguages(CancellationToken cancellation = default)
        {
            if(this.Languages == null)
            {
                this.Languages = await this.systemProvider.GetLanguageList(cancellation);
            }

            return this.Languages;
        }

        public async Task<OptionItem[]> GetOptionItem(OptionClass optionClass, CancellationToken cancellation = default)
        {
            return await this.systemProvider.GetOptionItems(optionClass, cancellation);
        }

        /// <summary>
        /// forceRefresh reloads from the provider even when a list is cached and replaces it for
        /// later callers.
        /// </summary>
        public async Task<OptionItem[]> GetBusinessTypes(bool forceRefresh = false)
        {
            if(this.BusinessTypes == null || forceRefresh)
            {
                this.BusinessTypes = await this.systemProvider.GetBusinessTypes();
            }

            return this.BusinessTypes;
        }

        /// <summary>
        /// Runs synchronously, unlike the other getters. A null from the provider is not cached: it
        /// is returned as an empty string, and the provider is asked again on the next call.
        /// </summary>
        public string GetOldLmsUrl()
        {
            if(this.OldLmsUrl == null)
            {
                this.OldLmsUrl = this.systemProvider.GetOldLmsUrl();
            }

            if(this.OldLmsUrl == null)
            {
                return string.Empty;
            }

            return this.OldLmsUrl;
        }

        public async Task<List<Country>> GetCountries()
        {
            if(this.Countries == null)
            {
                this.Countries = await this.systemProvider.GetCountries();
            }

            return this.Countries;
        }

        public async Task<Country> GetSystemCountry()
        {
            return await this.systemProvider.GetSystemCountry();
        }

        public async Task<Country> GetCountryByStateId(uint stateId, CancellationToken cancellation = default)
        {
            return await this.systemProvider.GetCountryByStateId(stateId, cancellation);
        }

        /// <summary>
        /// The result is cached for the last customerId requested, and SetSystemData clears it
        /// when the company changes.
        /// </summary>
        public async Task<Zenlaria.Shared.Api.Models.Company.CreditCardProcessorSettingsResponse> GetCreditCardProcessorSettings(uint customerId, CancellationToken cancellation = default)
        {
            // Fetches again when nothing is cached or the customer differs, for example when
            // settings are held for customer 5 and customer 7 is requested. The id is stored only
            // after the fetch succeeds, so a failed request leaves the previous pair untouched.
            if(this.CardProcessorSettings == null || this.CardProcessorCustomerId != customerId)
            {
                this.CardProcessorSettings = await this.systemProvider.GetCreditCardProcessorSettings(customerId, cancellation);
                this.CardProcessorCustomerId = customerId;
            }

            return this.CardProcessorSettings;
        }

        public async Task<bool> GetFeatureFlag(FeatureFlagType featureFlagType)
        {
            // The enum value is passed to the provider as its underlying int.
            return await systemProvider.GetFeatureFlag((int)featureFlagType);
        }

        public async Task<Zenlaria.Shared.Api.Models.System.CustomFields.CustomFieldModel> GetCustomFieldInfo(uint customFieldId)
        {
            return await systemProvider.GetCustomFieldInfo(customFieldId);
        }

        public async Task<List<Zenlaria.Shared.Api.Models.System.CustomFields.CustomFieldDefinedValueModel>> GetDefinedFieldValues(List<uint> fieldIds, uint? customerId = null)
        {
            return await systemProvider.GetDefinedFieldValues(fieldIds, customerId);
        }

        public async Task<ProtocolHandlerCommandModel> GetProtocolHandlerCommand(uint customerId, string scanType)
        {
            return await systemProvider.GetProtocolHandlerCommand(customerId, scanType);
        }

        public async Task CheckScan(ProtocolHandlerCommandModel phCmd)
        {
            await systemProvider.CheckScan(phCmd);
        }

        public async Task EndVPHScan()
        {
            await systemProvider.EndVPHScan();
        }

        public async Task<IEnumerable<AdditionalBalanceType>> GetAdditionalBalanceTypes()
        {
            return await systemProvider.GetAdditionalBalanceTypes();
        }

        public async Task CreateAdditionalBalanceType(string balanceType)
        {
            await systemProvider.CreateAdditionalBalanceType(balanceType);
        }

        public async Task DeleteAdditionalBalanceType(uint additionalBalanceTypeId)
        {
            await systemProvider.DeleteAdditionalBalanceType(additionalBalanceTypeId);
        }
    }
}
