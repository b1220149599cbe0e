/*
 * Supplies rule values per store and loan model, caching what the rules provider returns so
 * repeated requests skip the provider. GetRuleValues keeps one cache entry per store and loan
 * model pair and answers from it only when every requested rule is already there. Otherwise it
 * fetches the whole request and merges the answer into the entry. A SemaphoreSlim admits one
 * caller at a time to the cache, but the provider call runs outside it, so concurrent misses each
 * fetch and the later merge wins. CustomerRules and BlackBookRules return fixed rule lists that
 * callers pass in as the request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Providers;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Lms.Services
{
    public class RulesService: IRulesService
    {
        private readonly RulesProvider rulesProvider;

        /// <summary>
        /// An initial and maximum count of one make this an async mutex. It guards each cache read
        /// and merge and is released in finally blocks, so an exception cannot leave it held.
        /// </summary>
        private readonly SemaphoreSlim semaphore = new(1, 1);

        /// <summary>
        /// The provider is stored as given, and the cache stays null until the first request.
        /// </summary>
        public RulesService(RulesProvider rulesProvider)
        {
            this.rulesProvider = rulesProvider;
        }

        /// <summary>
        /// Created on the first GetRuleValues call, this lives for the service's lifetime. Entries
        /// are never removed; only their rule lists are merged into.
        /// </summary>
        private List<ZenlariaRuleCache> Cache { get; set; }
        
        /// <summary>
        /// With forceRefresh the cache read is skipped and the provider is always called. The
        /// result is either cached entries or the provider's own list.
        /// </summary>
        public async Task<List<ZenlariaRule>> GetRuleValues(List<Rule> rules, uint storeId, uint loanModelId, bool forceRefresh = false)
        {
            if (this.Cache == null) { this.Cache = new(); }

            if (!forceRefresh)
            {
                try
                {
                    await semaphore.WaitAsync();

                    // Entries are keyed by the pair, so store 5 with loan model 0 and store 5 with
                    // loan model 2 are cached separately.
                    var cachedZenlariaRuleCache = this.Cache.FirstOrDefault(x => x.StoreId == storeId && x.LoanModelId == loanModelId);
                    // An entry whose rule list is null or empty is treated as a miss without
                    // filtering.
                    if (cachedZenlariaRuleCache != null && cachedZenlariaRuleCache.Rules != null && cachedZenlariaRuleCache.Rules.Count > 0)
                    {
                        // The subset follows cache order, not request order. The count check makes
                        // a partial hit count as a miss: asking for A and B when only A is cached
                        // gives one match against two requested, so the provider is called for
                        // both.
                        var cachedZenlariaRules = cachedZenlariaRuleCache.Rules.Where(x => rules.Contains(x.Rule)).ToList();
                        if (rules.Count == cachedZenlariaRules.Count)
                        {
                            // Returning inside the try still runs the finally, so the semaphore is
                            // released on a hit.
                            return cachedZenlariaRules;
                        }
                    }
                }
                finally
                {
                    semaphore.Release();
                }
            }

            // This call runs without holding the semaphore, so a slow provider does not block
            // other callers' cache reads.
            var zenlariaRules = await this.rulesProvider.GetRuleValues(rules, storeId, loanModelId);

            try
            {
                await semaphore.WaitAsync();

                var zenlariaRuleCache = this.Cache.FirstOrDefault(x => x.StoreId == storeId && x.LoanModelId == loanModelId);

                // A miss on a pair not yet seen creates its empty entry here, under the lock.
                if (zenlariaRuleCache == null)
                {
                    zenlariaRuleCache = new ZenlariaRuleCache { StoreId = storeId, LoanModelId = loanModelId, Rules = new() };
                    this.Cache.Add(zenlariaRuleCache);
                }

                // Merging adds rules not already cached and replaces cached ones with the fresh
                // values, so a forced refresh also updates the cache.
                foreach (var rule in zenlariaRules)
                {
                    // Replacing an existing rule keeps at most one entry per Rule in each cache
                    // entry. With A and C cached and A' and B fetched, the entry ends as C, A', B.
                    var cachedRule = zenlariaRuleCache.Rules.FirstOrDefault(x => x.Rule == rule.Rule);
                    if (cachedRule != null)
                    {
                        zenlariaRuleCache.Rules.Remove(cachedRule);
                    }
                    zenlariaRuleCache.Rules.Add(rule); 
                }

                // Returns the provider's list itself, not the merged cache entry, so rules cached
                // earlier but not requested are left out.
                return zenlariaRules;
            }
            finally
            {
                semaphore.Release();
            }
        }

        /// <summary>
        /// Builds a new list on each call, so callers may modify it without affecting later
        /// requests.
        /// </summary>
        public List<Rule> CustomerRules()
        {
            return new ()
            {
                Rule.TimeZoneOffsetMin,
                Rule.IDTypes,
                Rule.GIZip,
                Rule.PhoneNumber,
                Rule.AcceptedSpecCharsCusName,
                Rule.IDIssuedBy,
                Rule.EMailAddress,
                Rule.TextNumber,
                Rule.AllowLeaveText,
                Rule.AllowLeaveMessage,
                Rule.DefaultPhoneTypeInd,
                Rule.AcceptedSpecCharsCusVerbalPwd,
                Rule.GICountyName,
                Rule.GICountyName,
                Rule.UseIDReadOCR,
                Rule.DefaultIDState,
                Rule.MaxDateMonthsOut,
                Rule.StreetAptBoxPresent,
                Rule.DefaultHomeState,
                Rule.IDNoLength,
                Rule.MaxDaysOut,
                Rule.CusVerbalPwdReq,
                Rule.MinDaysOut,
                Rule.IDExpMinDaysOut,
                Rule.MaxDLMonthsAFBirthdate,
                Rule.IDAreaCode,
                Rule.LookupAreaCodesMod,
                Rule.DefaultCountry,
                Rule.DefaultCusState,
                Rule.ClickToCallPing,
                Rule.GITwoWordLastName,
                Rule.StoreTimeZoneOffsetMin,
                Rule.ApptMaxDaysOut,
                Rule.ApptMinDaysOut,
                Rule.IDDependent,
                Rule.AutowriteIDExp,
                Rule.MinDLMonthsAFBirthdate,
                Rule.AdvanceFeePercentage,
                Rule.VerbalPwdReq,
                Rule.AllowPrequalBeforeUnderwrite,
                Rule.DialerPhoneOn,
                Rule.IDThreeReq,
                Rule.CaseInsensitiveCusName,
                Rule.DefaultCusCountry,
                Rule.MinTransferAmount,
                Rule.AllowShortCancel,
                Rule.AllowCusIDExpired,
                Rule.MinDateMonthsOut,
                Rule.SmallPersonalAppt,
                Rule.IDFirstReq,
                Rule.IDSecondReq,
                Rule.IDExpReq,
                Rule.MinimumLoanAmount,
                Rule.MaximumLoanAmount,
                Rule.MinLoanDuration,
                Rule.MaxLoanDuration,
                Rule.IDIssDateReq,
                Rule.IDExpDateHrsAgo,
                Rule.ImmediateReminderWindow,
                Rule.ResultApproveAck,
                Rule.VidyoAgreement,
                Rule.StoreCashAccepted,
                Rule.MinCustomerAge,
                Rule.MaxCustomerAge,
                Rule.SSNRequired,
                Rule.DefaultIDType,
                Rule.SystemRuleAllowDuplicateSSN,
                Rule.AllowDuplicatePhone,
                Rule.AllowDuplicateEmail,
                Rule.EmailRequired,
                Rule.DOBRequired,
                Rule.MinResidenceMonths,
                Rule.MinEmploymentMonths,
                Rule.DefaultLanguage,
                Rule.DefaultPayFrequency,
                Rule.MarketingOptIn,
                // Also read by the customer page's sections.
                Rule.AllowArchivedAddEdit,
                Rule.AllowCustomerInfoUpdatesOnDelinquentAccounts,
                Rule.BlackBookAllowVinOnlyTitleEdit,
                Rule.CanResubmit,
                Rule.CanadianPostalCode,
                Rule.CannotUsePhoneMatchingOtherAccountPhone,
                Rule.CreditPerCNPITransactions,
                Rule.CustomerFeatureComms,
                Rule.CustomerHomeOfficeEditOnly,
                Rule.CustomerLegalStatus,
                Rule.DefaultFeePercentage,
                Rule.EnableCallLogWorkflows,
                Rule.EnableCashOnDelivery,
                Rule.EnableCashSvcType,
                Rule.EnableNonUsCustomerEntry,
                Rule.HideLinkToCustomer,
                Rule.ManualVinDontLinkCustomerName,
                Rule.Military_Check_Enabled,
                Rule.RequireDoubleBlindEntryOfBankRoutingNumberandAccountNumber,
                Rule.SsnEditable,
                Rule.SystemRuleBlackbookCommercialValueField,
                Rule.SystemRuleBlackbookValueField,
                Rule.SystemRuleDontLinkCustomerName,
                Rule.SystemRuleEnableBankRoutingandAccountNumberConfirmation,
                Rule.SystemRuleEnableCanadianCustomization,
                Rule.SystemRuleEnableCentralServicingUiElements,
                Rule.SystemRuleEnableCustomerExpenses,
                Rule.SystemRuleEnableExtCheckScanner,
                Rule.SystemRuleEnableExtIdScanner,
                Rule.SystemRuleEnableQuoteSystem,
                Rule.SystemRuleEnableVeriStop,
                Rule.SystemRuleEnableeCashSvcBlackbook,
                Rule.SystemRuleEnableeCashSvcBlackbookCommercial,
                Rule.SystemRuleExtCheckScannerModel,
                Rule.SystemRulePreferredCreditCardProcessor,
                Rule.SystemRuleRequireCustomerOwnershipforUnderwriting,
                Rule.SytemRuleEnableItemizedPropertyOwnerName,
                Rule.TitleLoanRuleAllowDuplicateVinNumber,
                Rule.TitleLoanRuleAllowTitleLoanSecurePersonalPropery,
                Rule.TitleLoanRuleAllowTitleWithWritingOnBack,
                Rule.TitleLoanRuleEnableCustomerDemographics,
                Rule.TitleLoanRuleEnableManualVINEntryIfVINNotFoundInBlackbook,
                Rule.TitleLoanRuleMaxFeePercentage,
                Rule.UsesIcashQuote,
                Rule.VinNumberDetectionLoanCriteria,
                Rule.brandBanco,
                Rule.idScannerPrefix,
                Rule.restrictHOCollAccessType
        };
        }

        /// <summary>
        /// This is the Black Book rule set, also built fresh on each call. Its later entries also
        /// appear in CustomerRules, so for the same store and loan model both requests can share
        /// cached values for them.
        /// </summary>
        public List<Rule> BlackBookRules()
        {
            return new List<Rule>
            {
                Rule.MinFrontEndLTV,
                Rule.FrontEndBilLTVWarning,
                Rule.MaxFrontEndLTV,
                Rule.BookMinLoanAmt,
                Rule.WarnFrontEndLTV,
                Rule.BookMaxLoanAmt,
                // Also read by the vehicle edit form's Black Book lookup.
                Rule.SystemRuleEnableeCashSvcBlackbook,
                Rule.SystemRuleEnableeCashSvcBlackbookCommercial,
                Rule.BlackBookAllowVinOnlyTitleEdit,
                Rule.SystemRuleBlackbookValueField,
                Rule.SystemRuleBlackbookCommercialValueField,
                Rule.TitleLoanRuleEnableManualVINEntryIfVINNotFoundInBlackbook
            };
        }
    }
}
