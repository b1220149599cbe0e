namespace Zenlaria.Lms.Api.Enumeration.Rules;
/// <summary>
/// System rule constants.
/// </summary>
public static class SystemRule
{
    /// <summary>
    /// Auto pay only current due card
    /// </summary>
    public const Rule AutoPayOnlyCurrentDueCard = Rule.SystemRuleAutoPayOnlyCurrentDueCard;
    /// <summary>
    /// Display customer ID
    /// </summary>
    public const Rule ShowCustomerID = Rule.SystemRuleShowCustomerID;
    /// <summary>
    /// Auto activate customer
    /// </summary>
    public const Rule AutoActivateCustomer = Rule.SystemRuleAutoActivateCustomer;
    /// <summary>
    /// Defer payment threshold days
    /// </summary>
    public const Rule DeferPaymentThresholdDays = Rule.SystemRuleDeferPaymentThresholdDays;
    /// <summary>
    /// Defer payment maximum days
    /// </summary>
    public const Rule DeferPaymentMaximumDays = Rule.SystemRuleDeferPaymentMaximumDays;
    /// <summary>
    /// Defer payment default fee
    /// </summary>
    public const Rule DeferPaymentDefaultFee = Rule.SystemRuleDeferPaymentDefaultFee;
    /// <summary>
    /// Electronic ESign
    /// </summary>
    public const Rule EnableEsign = Rule.SystemRuleEnableEsign;
    /// <summary>
    /// Enable repo systems
    /// </summary>
    public const Rule EnableRepoSystems = Rule.SystemRuleEnableRepoSystems;
    /// <summary>
    /// Enable customer statement export
    /// </summary>
    public const Rule EnableCustomerStmtExport = Rule.SystemRuleEnableCustomerStmtExport;
    /// <summary>
    /// Check cashing - check numbers unique per store
    /// </summary>
    public const Rule CheckNumbersUniquePerStore = Rule.SystemRuleCheckNumbersUniquePerStore;
    /// <summary>
    /// Check cashing - Check numbers unique per store/bank account combination
    /// </summary>
    public const Rule CheckNumbersUniquePerStoreBankAccount = Rule.SystemRuleCheckNumbersUniquePerStoreBankAccount;
    /// <summary>
    /// Include final 'right to cure' transaction on schedule
    /// </summary>
    public const Rule EnableFinalRightToCureTransaction = Rule.SystemRuleEnableFinalRightToCureTransaction;
    /// <summary>
    /// Allow bulk payments
    /// </summary>
    public const Rule AllowBulkPayments = Rule.SystemRuleAllowBulkPayments;
    /// <summary>
    /// Prevent partial payment
    /// </summary>
    public const Rule PreventPartialPmt = Rule.SystemRulePreventPartialPmt;
    /// <summary>
    /// Partial payment satisfaction
    /// </summary>
    public const Rule PartialPaymentSatisfaction = Rule.SystemRulePartialPaymentSatisfaction;
    /// <summary>
    /// Payment in full threshold
    /// </summary>
    public const Rule PaymentInFullThreshold = Rule.SystemRulePaymentInFullThreshold;
    /// <summary>
    /// Enable MoneyGram payments
    /// </summary>
    public const Rule EnableMoneyGramPayments = Rule.SystemRuleEnableMoneyGramPayments;
    /// <summary>
    /// Processing constraints - Maximum percentage of loan amount that can be received on pmts
    /// </summary>
    public const Rule MaximumPaymentAmountPercentage = Rule.SystemRuleMaximumPaymentAmountPercentage;
    /// <summary>
    /// Require payment source
    /// </summary>
    public const Rule RequirePaymentSource = Rule.SystemRuleRequirePaymentSource;
    /// <summary>
    /// Hardlink customer to store
    /// </summary>
    public const Rule HardlinkCustomerToStore = Rule.SystemRuleHardlinkCustomerToStore;
    /// <summary>
    /// Preferred ACH provider
    /// </summary>
    public const Rule PreferredAchProvider = Rule.SystemRulePreferredAchProvider;
    /// <summary>
    /// Allow predictive ACH functionality
    /// </summary>
    public const Rule AllowPredictiveACHFunctionality = Rule.SystemRuleAllowPredictiveACHFunctionality;
    /// <summary>
    /// Maximum number of reattempts per scheduled payment
    /// </summary>
    public const Rule MaxReattemptsPerPaymentScheduled = Rule.SystemRuleMaxReattemptsPerPaymentScheduled;
    /// <summary>
    /// Autopay return queue expiry days
    /// </summary>
    public const Rule AutopayReturnQueueExpiryDays = Rule.SystemRuleAutopayReturnQueueExpiryDays;
    /// <summary>
    /// Enable ACH posting date
    /// </summary>
    public const Rule EnableAchPostingDate = Rule.SystemRuleEnableAchPostingDate;
    /// <summary>
    /// Number of days before deleting PreNote transactions from queue and/or error file
    /// </summary>
    public const Rule ClearPreNoteTransactionsFromXdaysPrior = Rule.SystemRuleClearPreNoteTransactionsFromXdaysPrior;
    /// <summary>
    /// Rebate Fees With Payment Deferral
    /// </summary>
    public const Rule RebateLateFeesWithPaymentDeferral = Rule.SystemRuleRebateLateFeesWithPaymentDeferral;
    /// <summary>
    /// Apply payment to principal first after charge off
    /// </summary>
    public const Rule ApplyPaymentToPrincipalFirstAfterChargeOff = Rule.SystemRuleApplyPaymentToPrincipalFirstAfterChargeOff;
    /// <summary>
    /// Do not advance payment after charge off
    /// </summary>
    public const Rule DoNotAdvancePaymentScheduleInChargedOffStatus = Rule.SystemRuleDoNotAdvancePaymentScheduleInChargedOffStatus;
    /// <summary>
    /// Do not advance payment due date during rescind period
    /// </summary>
    public const Rule DoNotAdvancePaymentScheduleDuringRescindPeriod = Rule.SystemRuleDoNotAdvancePaymentScheduleDuringRescindPeriod;
    /// <summary>
    /// Allow XX deferrals in a 12 month period
    /// </summary>
    public const Rule AllowXXDeferralsInA12MnthPrd = Rule.SystemRuleAllowXXDeferralsInA12MnthPrd;
    /// <summary>
    /// Run daily balance close day
    /// </summary>
    public const Rule RunDailyBalanceCloseDay = Rule.SystemRuleRunDailyBalanceCloseDay;
    /// <summary>
    /// Auto clear days for payments by check
    /// </summary>
    public const Rule PaymentsByCheckAutoClearDays = Rule.SystemRulePaymentsByCheckAutoClearDays;
    /// <summary>
    /// Enable amount to refinance
    /// </summary>
    public const Rule EnableAmountToRefinance = Rule.SystemRuleEnableAmountToRefinance;
    /// <summary>
    /// Allow payment to update status
    /// </summary>
    public const Rule AllowPaymentToUpdateStatus = Rule.SystemRuleAllowPaymentToUpdateStatus;
    /// <summary>
    /// Expire applications X calendar days after creation date
    /// </summary>
    public const Rule ExpireApplicationsXCalendarDaysAfterCreationDate = Rule.SystemRuleExpireApplicationsXCalendarDaysAfterCreationDate;
    /// <summary>
    /// Disable payments for repo log
    /// </summary>
    public const Rule DisablePaymentsForRepoLog = Rule.SystemRuleDisablePaymentsForRepoLog;
    /// <summary>
    /// Active default after this many missed payments
    /// </summary>
    public const Rule ActiveDefaultAfterThisManyMissedPmts = Rule.SystemRuleActiveDefaultAfterThisManyMissedPmts;
    /// <summary>
    /// Allow payments in PaidOff/BoughtBack status
    /// </summary>
    public const Rule AllowPaymentsInPaidOffOrBoughtBackStatus = Rule.SystemRuleAllowPaymentsInPaidOffOrBoughtBackStatus;
    /// <summary>
    /// Allow payments for loans in BANKRUPT status
    /// </summary>
    public const Rule AllowPaymentsForLoansInBankruptStatus = Rule.SystemRuleAllowPaymentsForLoansInBankruptStatus;
    /// <summary>
    /// Ignore payment types on Vendor Search
    /// </summary>
    public const Rule IgnorePayTypesOnVendorSearch = Rule.SystemRuleIgnorePayTypesOnVendorSearch;
    /// <summary>
    /// Number of days after default to move loan to central collections
    /// </summary>
    public const Rule MoveLoanToCentralCollectionsXDaysAfterDefault = Rule.SystemRuleMoveLoanToCentralCollectionsXDaysAfterDefault;
    /// <summary>
    /// Number of days loan is late to move to third party collections
    /// </summary>
    public const Rule MoveLoanToThirdPartyCollectionsAfterXDaysLate = Rule.SystemRuleMoveLoanToThirdPartyCollectionsAfterXDaysLate;
    /// <summary>
    /// Preferred Third Party Collections Provider
    /// </summary>
    public const Rule SYSPreferredThirdPartyCollectionProviders = Rule.SystemRuleSYSPreferredThirdPartyCollectionProviders;
    /// <summary>
    /// Allow user to modify existing repayment plan
    /// </summary>
    public const Rule AllowUserToModifyExistingRpp = Rule.SystemRuleAllowUserToModifyExistingRpp;
    /// <summary>
    /// Allow user entered Payment Plan Terms
    /// </summary>
    public const Rule AllowUserEnteredPaymentPlanTerms = Rule.SystemRuleAllowUserEnteredPaymentPlanTerms;
    /// <summary>
    /// Maximum days for future appointment
    /// </summary>
    public const Rule MaximumDaysFutureAppointment = Rule.SystemRuleMaximumDaysFutureAppointment;
    /// <summary>
    /// Assign the loan to the agent who creates an appointment
    /// </summary>
    public const Rule AssignTheLoanToAgentWhoCreatesAnAppointment = Rule.SystemRuleAssignTheLoanToAgentWhoCreatesAnAppointment;
    /// <summary>
    /// Action item preview days
    /// </summary>
    public const Rule ActionItemPreviewDays = Rule.SystemRuleActionItemPreviewDays;
    /// <summary>
    /// Appointment Expire x Days prior to Appt Date
    /// </summary>
    public const Rule AppointmentPreviewDays = Rule.SystemRuleAppointmentPreviewDays;
    /// <summary>
    /// Central Servicing action item preview days
    /// </summary>
    public const Rule CentralServicingActionItemPreviewDays = Rule.SystemRuleCentralServicingActionItemPreviewDays;
    /// <summary>
    /// Central Servicing Appointment Expire X Days prior to Appt Date
    /// </summary>
    public const Rule CentralServicingAppointmentPreviewDays = Rule.SystemRuleCentralServicingAppointmentPreviewDays;
    /// <summary>
    /// Active military loans appear in collection queue
    /// </summary>
    public const Rule ActiveMilitaryAppearsInCollectionQueue = Rule.SystemRuleActiveMilitaryAppearsInCollectionQueue;
    /// <summary>
    /// Disposition to use for loans transferred to Central Servicing
    /// </summary>
    public const Rule CentralServicingDefaultServicingDisposition = Rule.SystemRuleCentralServicingDefaultServicingDisposition;
    /// <summary>
    /// Central Collections - do not mark customer bad
    /// </summary>
    public const Rule CentralCollectoinsDoNotMarkCustomerBad = Rule.SystemRuleCentralCollectoinsDoNotMarkCustomerBad;
    /// <summary>
    /// Enable loan verification
    /// </summary>
    public const Rule EnableLoanVerification = Rule.SystemRuleEnableLoanVerification;
    /// <summary>
    /// Loan Approval Queue
    /// </summary>
    public const Rule EnableLoanApprovalQueue = Rule.SystemRuleEnableLoanApprovalQueue;
    /// <summary>
    /// Allow workflow auto approval
    /// </summary>
    public const Rule AllowWorkflowAutoApproval = Rule.SystemRuleAllowWorkflowAutoApproval;
    /// <summary>
    /// Enable workflows that require review
    /// </summary>
    public const Rule EnableWorkflowsRequireReview = Rule.SystemRuleEnableWorkflowsRequireReview;
    /// <summary>
    /// ValidiFi Lookup
    /// </summary>
    public const Rule EnableValidiFi = Rule.SystemRuleEnableValidiFi;
    /// <summary>
    /// Autochargeoff Executed Guarantee customers during charge off
    /// </summary>
    public const Rule AutoChargeOffExecGuaranteeDuringChargeOff = Rule.SystemRuleAutoChargeOffExecGuaranteeDuringChargeOff;
    /// <summary>
    /// Include loans with RPP's in Auto Chargeoff eligibility
    /// </summary>
    public const Rule IncludeLoansWithRPPInAutoChargeOff = Rule.SystemRuleIncludeLoansWithRPPInAutoChargeOff;
    /// <summary>
    /// Enable DataX
    /// </summary>
    public const Rule EnableDataX = Rule.SystemRuleEnableDataX;
    /// <summary>
    /// Enable CLVerify
    /// </summary>
    public const Rule EnableClVerify = Rule.SystemRuleEnableClVerify;
    /// <summary>
    /// Enable Clarity
    /// </summary>
    public const Rule EnableClarity = Rule.SystemRuleEnableClarity;
    /// <summary>
    /// Enable edit transaction tool
    /// </summary>
    public const Rule EnableEditTransactionTool = Rule.SystemRuleEnableEditTransactionTool;
    /// <summary>
    /// Enable alternate right to cure eligibility
    /// </summary>
    public const Rule EnableAlternateRtcEligibility = Rule.SystemRuleEnableAlternateRtcEligibility;
    /// <summary>
    /// Prompt credit available box for refi when credit is avaialble
    /// </summary>
    public const Rule PromptCreditAvaialbleBoxforRefiWhenCreditisAvaialble = Rule.SystemRulePromptCreditAvaialbleBoxforRefiWhenCreditisAvaialble;
    /// <summary>
    /// Prompt principal available box for refi when principal is available
    /// </summary>
    public const Rule PromptPrincipalAvailableBoxforRefiWhenPrincipalisAvailable = Rule.SystemRulePromptPrincipalAvailableBoxforRefiWhenPrincipalisAvailable;
    /// <summary>
    /// Prompt principal available box for refi when x payments satisfied
    /// </summary>
    public const Rule PromptPrincipalAvailableBoxforRefiWhenXPaymentsSatisfied = Rule.SystemRulePromptPrincipalAvailableBoxforRefiWhenXPaymentsSatisfied;
    /// <summary>
    /// Prompt on payment meeting refinance requirement
    /// </summary>
    public const Rule PromptOnPaymentMeetingRefinanceRequirement = Rule.SystemRulePromptOnPaymentMeetingRefinanceRequirement;
    /// <summary>
    /// Number of paid payments before refinance
    /// </summary>
    public const Rule NumberOfPaidPmtsBeforeRefinance = Rule.SystemRuleNumberOfPaidPmtsBeforeRefinance;
    /// <summary>
    /// Allow loan to be refinance eligible on OFR payment
    /// </summary>
    public const Rule AllowLoanToBeRefiEligibleOnOfrPayment = Rule.SystemRuleAllowLoanToBeRefiEligibleOnOfrPayment;
    /// <summary>
    /// Always look up term count on refinance
    /// </summary>
    public const Rule AlwaysLookupTermCountOnRefi = Rule.SystemRuleAlwaysLookupTermCountOnRefi;
    /// <summary>
    /// Force collection of fees due during refinance
    /// </summary>
    public const Rule ForceCollectionOfFeesDuringRefinance = Rule.AdvanceRuleForceCollectionFeesDueDuringRollover;
    /// <summary>
    /// Balance reduction percentage due during refinance
    /// </summary>
    public const Rule BalanceReductionPercentageDueDuringRefinance = Rule.AdvanceRuleForceReductionofPrincipalonThisRollover;
    /// <summary>
    /// Number of right to cure offers
    /// </summary>
    public const Rule NumberOfRightToCureOffers = Rule.SystemRuleNumberOfRightToCureOffers;
    /// <summary>
    /// Number of right to cure offers annually
    /// </summary>
    public const Rule NumberOfAnnualRightToCureOffers = Rule.SystemRuleNumberOfAnnualRightToCureOffers;
    /// <summary>
    /// Number of days to right to cure for the last installment
    /// </summary>
    public const Rule LastInstallmentDaysToRightToCure = Rule.SystemRuleLastInstallmentDaysToRightToCure;
    /// <summary>
    /// Number of days to right to cure for the first installment
    /// </summary>
    public const Rule FirstInstallmentDaysToRightToCure = Rule.SystemRuleFirstInstallmentDaysToRightToCure;
    /// <summary>
    /// Number of days late before creation of a right to cure
    /// </summary>
    public const Rule DaysToRightToCure = Rule.SystemRuleDaysToRightToCure;
    /// <summary>
    /// Enable cash available
    /// </summary>
    public const Rule EnableCashAvailable = Rule.SystemRuleEnableCashAvailable;
    /// <summary>
    /// Restrict cash available for this many days
    /// </summary>
    public const Rule RestrictCashAvailableForTheseManyDays = Rule.SystemRuleRestrictCashAvailableForTheseManyDays;
    /// <summary>
    /// Minimum monthly income required to issue loan
    /// </summary>
    public const Rule MinimumMonthlyIncomeForLoan = Rule.SystemRuleMinimumMonthlyIncomeForLoan;
    /// <summary>
    /// Equivalent monthly loan payment cannot exceed XX% of gross monthly income
    /// </summary>
    public const Rule EquivalentMonthlyLoanPaymentCannotExceedxxOfGrossMonthlyIncome = Rule.SystemRuleEquivalentMonthlyLoanPaymentCannotExceedxxOfGrossMonthlyIncome;
    /// <summary>
    /// Determine maximum credit without pay frequency
    /// </summary>
    public const Rule DetermineMaximumCreditWithoutPayFrequency = Rule.SystemRuleDetermineMaximumCreditWithoutPayFrequency;
    /// <summary>
    /// Enable inventory
    /// </summary>
    public const Rule EnableInventory = Rule.SystemRuleEnableInventory;
    /// <summary>
    /// Allow loan to military
    /// </summary>
    public const Rule AllowLoanToMilitary = Rule.SystemRuleAllowLoanToMilitary;
    /// <summary>
    /// Balance reduction percentage
    /// </summary>
    public const Rule BalanceReductionPercentage = Rule.SystemRuleBalanceReductionPercentage;
    /// <summary>
    /// Disable sold at auction
    /// </summary>
    public const Rule DisableSoldAtAuction = Rule.SystemRuleDisableSoldAtAuction;
    /// <summary>
    /// Enable repo approval
    /// </summary>
    public const Rule EnableRepoApproval = Rule.SystemRuleEnableRepoApproval;
    /// <summary>
    /// Force collection of all fees during roll over
    /// </summary>
    public const Rule ForceCollectionOfAllFeesDuringRollover = Rule.TitleLoanRuleForceCollectionFeesDueDuringRollover;
    /// <summary>
    /// Principal reduction percentage
    /// </summary>
    public const Rule PrincipalReductionPercentageTtl = Rule.AdvanceRulePrincipalReductionPercentage;
    /// <summary>
    /// Principal reduction dollar amount
    /// </summary>
    public const Rule PrincipalReductionDollarAmount = Rule.AdvanceRulePrincipalReductionDlrAmt;
    /// <summary>
    /// Principal reduction percentage
    /// </summary>
    public const Rule PrincipalReductionPercentageAdv = Rule.TitleLoanRulePrincipalReductionPercentage;
    /// <summary>
    /// Enable FactorTrust for old model advances
    /// </summary>
    public const Rule EnableFactorTrustForOldModelAdvances = Rule.SystemRuleEnableFactorTrustForOldModelAdvances;
    /// <summary>
    /// Factor Trust Reporting
    /// </summary>
    public const Rule EnableFactorTrustLoanPerformanceReporting = Rule.SystemRuleEnableFactorTrustLoanPerformanceReporting;
    /// <summary>
    /// Enable eCash ACV
    /// </summary>
    public const Rule EnableECashACV = Rule.SystemRuleEnableECashACV;
    /// <summary>
    /// Eligible Central Collections Queue based on XXX Minimum Loan Balance
    /// </summary>
    public const Rule MinimumLoanThresholdAmountRequiredToDisplayInCentralCollections = Rule.SystemRuleMinimumLoanThresholdAmountRequiredToDisplayInCentralCollections;
    /// <summary>
    /// NCP import PTL loan model mapping override
    /// </summary>
    public const Rule NCPImportPTLLoanModelMappingOverride = Rule.SystemRuleNCPImportPTLLoanModelMappingOverride;
    /// <summary>
    /// Enable real time text alerts
    /// </summary>
    public const Rule EnableRealTimeTextAlerts = Rule.SystemRuleEnableRealTimeTextAlerts;
    /// <summary>
    /// Enable text messaging
    /// </summary>
    public const Rule EnableTextMessaging = Rule.SystemRuleEnableTextMessaging;
    /// <summary>
    /// Expire ESign Document after XXX Days
    /// </summary>
    public const Rule ExpireESignDocumentAfterXDays = Rule.SystemRuleExpireESignDocumentAfterXDays;
    /// <summary>
    /// Esign Status Create Mode
    /// </summary>
    public const Rule EsignStatusCreateMode = Rule.SystemRuleEsignStatusCreateMode;
    /// <summary>
    /// Disable Repossession Button
    /// </summary>
    public const Rule DisableRepossessionButton = Rule.SystemRuleDisableRepossessionButton;
    /// <summary>
    /// Enable manual VIN entry lookup for title loans
    /// </summary>
    public const Rule EnableManualVinEntryLookup = Rule.TitleLoanRuleEnableManualVINEntryIfVINNotFoundInBlackbook;
    /// <summary>
    /// Enable vehicle assessment
    /// </summary>
    public const Rule EnableVehicleAssessment = Rule.SystemRuleEnableVehicleAssessment;
    /// <summary>
    /// Enable CULLS lookup
    /// </summary>
    public const Rule EnableCULLSLookup = Rule.SystemRuleEnableCULLSLookup;
    /// <summary>
    /// Enable DFS lookup
    /// </summary>
    public const Rule EnableDFSLookup = Rule.SystemRuleEnableDFSLookup;
    /// <summary>
    /// Enable dual card processors
    /// </summary>
    public const Rule EnableDualCardProcessors = Rule.SystemRuleEnableDualCardProcessors;
    /// <summary>
    /// Lifetime bitcoin purchase amount limit
    /// </summary>
    public const Rule LifetimeBitcoinPurchaseAmountLimit = Rule.SystemRuleLifetimeBitcoinPurchaseAmountLimit;
    /// <summary>
    /// Enable CRS aggregator
    /// </summary>
    public const Rule EnableCRSAggregator = Rule.SystemRuleEnableCRSAggregator;
    /// <summary>
    /// Auto assign if individual is marked as available
    /// </summary>
    public const Rule AutoAssignIfIndividualIsMarkedAsAvailable = Rule.SystemRuleAutoAssignIfIndividualIsMarkedAsAvailable;
    /// <summary>
    /// Unassign agent from loan if appointment was not kept
    /// </summary>
    public const Rule UnassignAgentFromLoanIfAppointmentWasNotKept = Rule.SystemRuleUnassignAgentFromLoanIfAppointmentWasNotKept;
    /// <summary>
    /// Restrict HO collection access
    /// </summary>
    public const Rule RestrictHOCollectionAccess = Rule.SystemRuleRestrictHOCollectionAccess;
    /// <summary>
    /// Do not mark appointment kept during deposit
    /// </summary>
    public const Rule DoNotMarkAppointmentKeptDuringDeposit = Rule.SystemRuleDoNotMarkAppointmentKeptDuringDeposit;
    /// <summary>
    /// Exclude lender owned loans from home screen
    /// </summary>
    public const Rule ExcludeLanderOwnedFromHs = Rule.SystemRuleExcludeLanderOwnedFromHs;
    /// <summary>
    /// Enable available loan principal
    /// </summary>
    public const Rule EnableAvailableLoanPrincipal = Rule.SystemRuleEnableAvailableLoanPrincipal;
    /// <summary>
    /// Number of days to show defaulted loans on home screen
    /// </summary>
    public const Rule ShowDefaultedLoansForDaysOnHomeScreen = Rule.SystemRuleShowDefaultedLoansForDaysOnHomeScreen;
    /// <summary>
    /// Number of days broken promises show on central collections home screen
    /// </summary>
    public const Rule NumberDaysBrokenPromisesCCHomeScreen = Rule.SystemRuleNumberDaysBrokenPromisesCCHomeScreen;
    /// <summary>
    /// Home screen shows principal only
    /// </summary>
    public const Rule HomeScreenPrincipalOnly = Rule.SystemRuleHomeScreenPrincipalOnly;
    /// <summary>
    /// Maximum password age
    /// </summary>
    public const Rule MaximumPasswordAge = Rule.SystemRuleMaximumPasswordAge;
    /// <summary>
    /// Minimum Password Score
    /// </summary>
    public const Rule MinimumPasswordScore = Rule.SystemRuleMinimumPasswordScore;
    /// <summary>
    /// Auto-prints privacy policy.
    /// </summary>
    public const Rule AutoPrintPrivacyPolicy = Rule.SystemRuleAutoPrintPrivacyPolicy;
    /// <summary>
    /// Allow selecting a new store when picking approved offer.
    /// </summary>
    public const Rule AllowSelectingNewStoreWhenPickingApprovedOffer = Rule.SystemRuleAllowSelectingNewStoreWhenPickingApprovedOffer;
    /// <summary>
    /// Allow the entry of a customer if one already exists with the same SSN.
    /// </summary>
    public const Rule AllowDuplicateSSN = Rule.SystemRuleAllowDuplicateSSN;
    /// <summary>
    /// Cosigner and coowner match
    /// </summary>
    public const Rule CosignerAndCoownerMatch = Rule.SystemRuleCosignerAndCoownerMatch;
    /// <summary>
    /// Preferred card processor in web
    /// </summary>
    public const Rule PreferredCardProcessorInWeb = Rule.SystemRulePreferredCardProcessorInWeb;
    /// <summary>
    /// Preferred card processor in mobile
    /// </summary>
    public const Rule PreferredCardProcessorInMobile = Rule.SystemRulePreferredCardProcessorInMobile;
    /// <summary>
    /// Unenroll autopay from RapidPay after missed payments
    /// </summary>
    public const Rule UnenrollAutopayFromRapidPayAfterMissedPayments = Rule.SystemRuleUnenrollAutopayFromRapidPayAfterMissedPayments;
    /// <summary>
    /// Restrict appointment scheduling after days past due
    /// </summary>
    public const Rule RestrictAppointmentScheduleAfterDaysPastDue = Rule.SystemRuleRestrictAppointmentScheduleAfterDaysPastDue;
    /// <summary>
    /// Enable coupon retention
    /// </summary>
    public const Rule EnableCouponRetention = Rule.SystemRuleEnableCouponRetention;
    /// <summary>
    /// Enable Decision Engine
    /// </summary>
    public const Rule EnableDecisionEngine = Rule.SystemRuleEnableDecisionEngine;
    /// <summary>
    /// Decision engine offer code
    /// </summary>
    public const Rule DecisionEngineOfferCode = Rule.SystemRuleDecisionEngineOfferCode;
    /// <summary>
    /// Decision engine promo code
    /// </summary>
    public const Rule DecisionEnginePromoCode = Rule.SystemRuleDecisionEnginePromoCode;
    /// <summary>
    /// Decision engine MLA recency days
    /// </summary>
    public const Rule DecisionEngineMlaRecencyDays = Rule.SystemRuleDecisionEngineMlaRecencyDays;
    /// <summary>
    /// Decision engine OFAC recency days
    /// </summary>
    public const Rule DecisionEngineOfacRecencyDays = Rule.SystemRuleDecisionEngineOfacRecencyDays;
    /// <summary>
    /// Enable Customer Callable Hours
    /// </summary>
    public const Rule EnableCustomerCallableHours = Rule.SystemRuleEnableCustomerCallableHours;
    /// <summary>
    /// Enable contract language selection
    /// </summary>
    public const Rule EnableContractLanguageSelection = Rule.SystemRuleEnableContractLanguageSelection;
    /// <summary>
    /// Enable payment plan creation on origination of loan
    /// </summary>
    public const Rule EnablePmtPlanCreationOriginationofLoan = Rule.SystemRuleEnablePmtPlanCreationOriginationofLoan;
    /// <summary>
    /// Attach GFPS to customer record
    /// </summary>
    public const Rule GFPSAttachtoCustomerRecord = Rule.SystemRuleGFPSAttachtoCustomerRecord;
    /// <summary>
    /// Enable search by state
    /// </summary>
    public const Rule EnableSearchByState = Rule.SystemRuleEnableSearchByState;
    /// <summary>
    /// Enable uContact processing
    /// </summary>
    public const Rule EnableUContactProcessing = Rule.SystemRuleEnableUContactProcessing;
    /// <summary>
    /// CSO active default on execute guarantee
    /// </summary>
    public const Rule CSOActiveDefaultOnExecuteGuarantee = Rule.SystemRuleCSOActiveDefaultOnExecuteGuarantee;
    /// <summary>
    /// Default loan during ACH return
    /// </summary>
    public const Rule DefaultDuringAchReturn = Rule.SystemRuleDefaultDuringAchReturn;
    /// <summary>
    /// Default loan during Execute Guarantee
    /// </summary>
    public const Rule DefaultDuringExecuteGuarantee = Rule.SystemRuleDefaultDuringExecuteGuarantee;
    /// <summary>
    /// Rebate unearned fees during charge off
    /// </summary>
    public const Rule RebateUnearendFeesDuringChargeOff = Rule.SystemRuleRebateUnearendFeesDuringChargeOff;
    /// <summary>
    /// Rebate unearned fees during CSO Execute Guarantee
    /// </summary>
    public const Rule RebateUnearendFeesDuringCsoEg = Rule.SystemRuleRebateUnearendFeesDuringCsoEg;
    /// <summary>
    /// Set customer's status to bad during CSO Execute Guarantee
    /// </summary>
    public const Rule SetCustomerToBadStatusDuringCsoEg = Rule.SystemRuleSetCustomerToBadStatusDuringCsoEg;
    /// <summary>
    /// Truncate payment schedule after eg
    /// </summary>
    public const Rule NcpImportTruncatePaymentScheduleAfterEg = Rule.SystemRuleNcpImportTruncatePaymentScheduleAfterEg;
    /// <summary>
    /// Persist charge off return repo
    /// </summary>
    public const Rule PersistChargeOffReturnRepo = Rule.SystemRulePersistChargeOffReturnRepo;
    /// <summary>
    /// Positive pay current day checks only
    /// </summary>
    public const Rule PositivePayCurrentDayChecksOnly = Rule.SystemRulePositivePayCurrentDayChecksOnly;
    /// <summary>
    /// Second round call start time
    /// </summary>
    public const Rule SecondRoundCallStartTime = Rule.SystemRuleSecondRoundCallStartTime;
    /// <summary>
    /// Hide deleted loans from call info reference list
    /// </summary>
    public const Rule HideDeletedLoansFromCallInfoRefList = Rule.SystemRuleHideDeletedLoansFromCallInfoRefList;
    /// <summary>
    /// Hide deleted loans from email/text reference list
    /// </summary>
    public const Rule HideDeletedLoansFromEmailTextRefList = Rule.SystemRuleHideDeletedLoansFromEmailTextRefList;
    /// <summary>
    /// Home screen calculation flag
    /// </summary>
    public const Rule HomeScreenCalcFlag = Rule.SystemRuleHomeScreenCalcFlag;
    /// <summary>
    /// Reduce Available Credit by Pending Personal Check Payments
    /// </summary>
    public const Rule ReduceAvailableCreditByPendingPersonalCheckPayments = Rule.SystemRuleReduceAvailableCreditByPendingPersonalCheckPayments;
    /// <summary>
    /// Hide zero balance loans from call info reference list
    /// </summary>
    public const Rule HideZeroBalanceLoansFromCallInfoRefList = Rule.SystemRuleHideZeroBalanceLoansFromCallInfoRefList;
    /// <summary>
    /// Hide zero balance loans from email/text reference list
    /// </summary>
    public const Rule HideZeroBalanceLoansFromEmailTextRefList = Rule.SystemRuleHideZeroBalanceLoansFromEmailTextRefList;
    /// <summary>
    /// Notes optional for Outbound Calls - Reschedules
    /// </summary>
    public const Rule NotesOptionalCallReschedule = Rule.SystemRuleNotesOptionalCallReschedule;
    /// <summary>
    /// Notes optional for Outbound Calls - Appointments
    /// </summary>
    public const Rule NotesOptionalCallAppointment = Rule.SystemRuleNotesOptionalCallAppointment;
    /// <summary>
    /// Notes optional for Outbound Calls - Payments
    /// </summary>
    public const Rule NotesOptionalCallPayment = Rule.SystemRuleNotesOptionalCallPayment;
    /// <summary>
    /// Enable multiple transactions
    /// </summary>
    public const Rule EnableMultipleTransactions = Rule.SystemRuleEnableMultipleTransactions;
    /// <summary>
    /// TrustScience minimum review score
    /// </summary>
    public const Rule TrustScienceMinimumReviewScore = Rule.SystemRuleTrustScienceMinimumReviewScore;
    /// <summary>
    /// Rebate Unearned Fees - CSO
    /// </summary>
    public const Rule RebateUnearnedCSOFees = Rule.SystemRuleRebateUnearnedCSOFees;
    /// <summary>
    /// Loan clearing days (prev loan)
    /// </summary>
    public const Rule PreviousLoanPaymentClearingDays = Rule.SystemRulePreviousLoanPaymentClearingDays;
    /// <summary>
    /// Exclude NON BUSINESS days
    /// </summary>
    public const Rule ExcludeNonBusinessDaysFromAutoClearDateCalc = Rule.SystemRuleExcludeNonBusinessDaysFromAutoClearDateCalc;
    /// <summary>
    /// Exclude HOLIDAYS
    /// </summary>
    public const Rule ExcludeHolidaysFromAutoClearDateCalc = Rule.SystemRuleExcludeHolidaysFromAutoClearDateCalc;
    /// <summary>
    /// Days to hold loan ACH Deposits in Pending status
    /// </summary>
    public const Rule ACHDepositPendingLength = Rule.SystemRuleACHDepositPendingLength;
    /// <summary>
    /// Imposes annual limits for customers who have completed check cashing transactions as a business.
    /// </summary>
    public const Rule ImposeAnnualLimitsForBusinessCustomerCheckCashingTransactions = Rule.SystemRuleImposeAnnualLimitsForBusinessCustomerCheckCashingTransactions;
    /// <summary>
    /// Sets customer status to Dormant after X days of no checks cashed.
    /// </summary>
    public const Rule SetBusinessCustomerDormantWithoutCheckCashedInXDays = Rule.SystemRuleSetBusinessCustomerDormantWithoutCheckCashedInXDays;
    /// <summary>
    /// Requires businesses to update business information within a year prior to doing a check cash transaction.
    /// </summary>
    public const Rule RequireUpdateBusinessInformationWithin365DaysForCheckCashing = Rule.SystemRuleRequireUpdateBusinessInformationWithin365DaysForCheckCashing;
    /// <summary>
    /// Business ID Required
    /// </summary>
    public const Rule RequireBusinessID = Rule.SystemRuleRequireBusinessID;
    /// <summary>
    /// Bad debt recorded at charge off
    /// </summary>
    public const Rule BadDebtRecordedAtChargeOff = Rule.SystemRuleBadDebtRecordedAtChargeOff;
    /// <summary>
    /// Recency calculation
    /// </summary>
    public const Rule RecencyCalculation = Rule.SystemRuleRecencyCalculation;
    /// <summary>
    /// Disable Add Fee
    /// </summary>
    public const Rule DisableAddFee = Rule.SystemRuleDisableAddFee;
    /// <summary>
    /// Preferred banking data provider
    /// </summary>
    public const Rule PreferredBankingDataProvider = Rule.SystemRulePreferredBankingDataProvider;
    /// <summary>
    /// Display 'All Buttons' on the Login Screen
    /// </summary>
    public const Rule DisplayAllButtons = Rule.SystemRuleDisplayAllButtons;
    /// <summary>
    /// Enable FDCPA color scheme
    /// </summary>
    public const Rule EnableFDCPAColorScheme = Rule.SystemRuleEnableFDCPAColorScheme;
    /// <summary>
    /// Display Total Aggregate Gross Monthly Income
    /// </summary>
    public const Rule DisplayAggregateGrossMonthlyIncome = Rule.SystemRuleDisplayAggregateGrossMonthlyIncome;
    /// <summary>
    /// Display RCC option to users
    /// </summary>
    public const Rule DisplayRccOptionToUsers = Rule.SystemRuleDisplayRccOptionToUsers;
    /// <summary>
    /// PayNearMe slips enabled
    /// </summary>
    public const Rule PayNearMeSlipsEnabled = Rule.SystemRulePayNearMeSlipsEnabled;
    /// <summary>
    /// Display drawer balance overview screen.
    /// </summary>
    public const Rule ShowDrawerBalanceOverviewScreen = Rule.SystemRuleShowDrawerBalanceOverviewScreen;
    /// <summary>
    /// Display system balance count for drawer
    /// </summary>
    public const Rule DisplaySysBalanceCountDrawer = Rule.SystemRuleDisplaySysBalanceCountDrawer;
    /// <summary>
    /// Use new drawer system to track balances?
    /// </summary>
    public const Rule EnableNewDrawerSystem = Rule.SystemRuleEnableNewDrawerSystem;
    /// <summary>
    /// New drawer minimum balance
    /// </summary>
    public const Rule NewDrawerMinBal = Rule.SystemRuleNewDrawerMinBal;
    /// <summary>
    /// New drawer maximum balance 
    /// </summary>
    public const Rule NewDrawerMaxBal = Rule.SystemRuleNewDrawerMaxBal;
    /// <summary>
    /// Hide Payment Account Selector
    /// </summary>
    public const Rule RemovePaymentAccountSelector = Rule.SystemRuleRemovePaymentAccountSelector;
    /// <summary>
    /// Use lender product codes to decide offers
    /// </summary>
    public const Rule UseLenderProductCodestoDecideOffers = Rule.SystemRuleUseLenderProductCodestoDecideOffers;
    /// <summary>
    /// Capture deposit ticket ID for clear other items
    /// </summary>
    public const Rule CaptureDepositTicketIdForClearOtherItems = Rule.SystemRuleCaptureDepositTicketIdForClearOtherItems;
    /// <summary>
    /// Require deposit slip ID
    /// </summary>
    public const Rule RequireDepositSlipId = Rule.SystemRuleRequireDepositSlipId;
    /// <summary>
    /// Marketing field is required
    /// </summary>
    public const Rule MarketingFieldisRequired = Rule.SystemRuleMarketingFieldisRequired;
    /// <summary>
    /// Customer search scope flag
    /// </summary>
    public const Rule CustomerSearchScopeFlag = Rule.SystemRuleCustomerSearchScopeFlag;
    /// <summary>
    /// Search scope for SSN duplicate search.
    /// </summary>
    public const Rule SSNSearchScopeFlag = Rule.SystemRuleSSNSearchScopeFlag;
    /// <summary>
    /// Require referral approval
    /// </summary>
    public const Rule RequireReferralApproval = Rule.SystemRuleRequireReferralApproval;
    /// <summary>
    /// Hide communications preferences
    /// </summary>
    public const Rule HideCommunicationsPreferences = Rule.SystemRuleHideCommunicationsPreferences;
    /// <summary>
    /// Disable refund of overpayment for loans in SOLD status
    /// </summary>
    public const Rule DisableRefundOverpaymentForSoldStatus = Rule.SystemRuleDisableRefundOverpaymentForSoldStatus;
    /// <summary>
    /// Restrict related loan models list
    /// </summary>
    public const Rule RestrictRelatedLoanModelsList = Rule.SystemRuleRestrictRelatedLoanModelsList;
    /// <summary>
    /// Set LOC draw amount equal to loan amount
    /// </summary>
    public const Rule EnableSetLOCDrawAmountEqualToLoanAmount = Rule.SystemRuleSetLOCDrawAmountEqualToLoanAmount;
    /// <summary>
    /// Issue company check - draw on credit
    /// </summary>
    public const Rule IssueCompanyCheckDrawOnCredit = Rule.SystemRuleIssueCompanyCheckDrawOnCredit;
    /// <summary>
    /// Issue company check - held
    /// </summary>
    public const Rule IssueCompanyCheckHeld = Rule.SystemRuleIssueCompanyCheckHeld;
    /// <summary>
    /// Issue company check - petty cash
    /// </summary>
    public const Rule IssueCompanyCheckPettyCash = Rule.SystemRuleIssueCompanyCheckPettyCash;
    /// <summary>
    /// Issue company check - referral payments
    /// </summary>
    public const Rule IssueCompanyCheckReferralPmt = Rule.SystemRuleIssueCompanyCheckReferralPmt;
    /// <summary>
    /// Issue company check - title loan
    /// </summary>
    public const Rule IssueCompanyCheckTitleLoan = Rule.SystemRuleIssueCompanyCheckTitleLoan;
    /// <summary>
    /// Issue company check - refunds
    /// </summary>
    public const Rule IssueCompanyCheckRefunds = Rule.SystemRuleIssueCompanyCheckRefunds;
    /// <summary>
    /// Enable MicroBilt IBV
    /// </summary>
    public const Rule EnableMicrobiltIbv = Rule.SystemRuleEnableMicrobiltIbv;
    /// <summary>
    /// Enable Customer Expenses
    /// </summary>
    public const Rule EnableCustomerExpenses = Rule.SystemRuleEnableCustomerExpenses;
    /// <summary>
    /// Update application data when record identifier is present
    /// </summary>
    public const Rule UpdateApplicationDataWhenRecordIdentifierIsPresent = Rule.SystemRuleUpdateApplicationDataWhenRecordIdentifierIsPresent;
    /// <summary>
    /// Enable itemized property owner name
    /// </summary>
    public const Rule EnableItemizedPropertyOwnerName = Rule.SytemRuleEnableItemizedPropertyOwnerName;
    /// <summary>
    /// Enable BorrowWorks
    /// </summary>
    public const Rule EnableBorrowWorks = Rule.EnableBorrowWorks;
    /// <summary>
    /// Resolve BorrowWorks Action Button label
    /// </summary>
    public const Rule BorrowWorksResolveActionButtonLabel = Rule.BorrowWorksResolveActionButtonLabel;
    /// <summary>
    /// AllowLoansForBusinessUsersWarningOff
    /// </summary>
    public const Rule AllowLoansForBusinessUsersWarningOff = Rule.AllowLoansForBusinessUsersWarningOff;
    /// <summary>
    /// Unassign agent if appt kept and no future appts scheduled
    /// </summary>
    public const Rule UnassignAgentIfApptKeptAndNoFutureApptsScheduled = Rule.UnassignAgentIfApptKeptAndNoFutureApptsScheduled;
    /// <summary>
    /// Auto ACH every day
    /// </summary>
    public const Rule ACHAutoAchEveryDay = Rule.SystemRuleACHAutoAchEveryDay;
    /// <summary>
    /// Cashier cannot delete scheduled ACH
    /// </summary>
    public const Rule ACHCashierCannotDeleteSchedACH = Rule.SystemRuleACHCashierCannotDeleteSchedACH;
    /// <summary>
    /// ACH daily cut off time
    /// </summary>
    public const Rule ACHDailyCutOffTime = Rule.SystemRuleACHDailyCutOffTime;
    /// <summary>
    /// Enable ACH BOC
    /// </summary>
    public const Rule ACHEnableBOC = Rule.SystemRuleACHEnableBOC;
    /// <summary>
    /// Enable ACH RCK
    /// </summary>
    public const Rule ACHEnableRCK = Rule.SystemRuleACHEnableRCK;
    /// <summary>
    /// Enable ACH WEB
    /// </summary>
    public const Rule ACHEnableWEB = Rule.SystemRuleACHEnableWEB;
    /// <summary>
    /// ACH returns create customer notes
    /// </summary>
    public const Rule ACHReturnsCreateCustomerNotes = Rule.SystemRuleACHReturnsCreateCustomerNotes;
    /// <summary>
    /// Allow automatic printing
    /// </summary>
    public const Rule AllowAutomaticPrinting = Rule.SystemRuleAllowAutomaticPrinting;
    /// <summary>
    /// Allow bankruptcy repayment plan
    /// </summary>
    public const Rule AllowBankruptcyRepaymentPlan = Rule.SystemRuleAllowBankruptcyRepaymentPlan;
    /// <summary>
    /// Allow business date rollback
    /// </summary>
    public const Rule AllowBusinessDateRollback = Rule.SystemRuleAllowBusinessDateRollback;
    /// <summary>
    /// Allow cashier to transfer customer
    /// </summary>
    public const Rule AllowCashiertoTransferCustomer = Rule.SystemRuleAllowCashiertoTransferCustomer;
    /// <summary>
    /// Allow check cashing over 10k with other ID
    /// </summary>
    public const Rule AllowCheckCashingOver10kWithOtherId = Rule.SystemRuleAllowCheckCashingOver10kWithOtherId;
    /// <summary>
    /// Allow collections payment on repo account
    /// </summary>
    public const Rule AllowCollectionsPaymentOnRepoAccount = Rule.SystemRuleAllowCollectionsPaymentOnRepoAccount;
    /// <summary>
    /// Allow customer portal autopay enrollment after origination
    /// </summary>
    public const Rule AllowCustomerPortalAutopayEnrollmentAfterOrigination = Rule.SystemRuleAllowCustomerPortalAutopayEnrollmentAfterOrigination;
    /// <summary>
    /// Allow customer portal autopay unenrollment
    /// </summary>
    public const Rule AllowCustomerPortalAutopayUnenrollment = Rule.SystemRuleAllowCustomerPortalAutopayUnenrollment;
    /// <summary>
    /// Allow demographics in general information
    /// </summary>
    public const Rule AllowDemographicsInGeneralInformation = Rule.SystemRuleAllowDemographicsInGeneralInformation;
    /// <summary>
    /// Allow decision engine to update maximum loan amount
    /// </summary>
    public const Rule AllowDEToUpdateMaxLoanAmount = Rule.SystemRuleAllowDEToUpdateMaxLoanAmount;
    /// <summary>
    /// Allow interest accrual when in bankruptcy
    /// </summary>
    public const Rule AllowInterestAccrualWhenInBankruptcy = Rule.SystemRuleAllowInterestAccrualWhenInBankruptcy;
    /// <summary>
    /// Allow loan void API to bypass ACV
    /// </summary>
    public const Rule AllowLoanVoidApiBypassACV = Rule.SystemRuleAllowLoanVoidApiBypassACV;
    /// <summary>
    /// Allow non direct deposit customers X days after pay date
    /// </summary>
    public const Rule AllowNonDirectDepositCustomersXdaysAfterPayDate = Rule.SystemRuleAllowNonDirectDepositCustomersXdaysAfterPayDate;
    /// <summary>
    /// Allow predictive ACH based on pay frequency
    /// </summary>
    public const Rule AllowPredictiveAchBasedOnPayFrequency = Rule.SystemRuleAllowPredictiveAchBasedOnPayFrequency;
    /// <summary>
    /// Allow prepayments on non cash items
    /// </summary>
    public const Rule AllowPrepaymentsOnNonCashItems = Rule.SystemRuleAllowPrepaymentsOnNonCashItems;
    /// <summary>
    /// Allow refinance without onboarding
    /// </summary>
    public const Rule AllowRefiWithoutOnboarding = Rule.SystemRuleAllowRefiWithoutOnboarding;
    /// <summary>
    /// Allow SACR in state list
    /// </summary>
    public const Rule AllowSACRInStateList = Rule.SystemRuleAllowSACRInStateList;
    /// <summary>
    /// Allow transactions in state list
    /// </summary>
    public const Rule AllowTransactionsInStateList = Rule.SystemRuleAllowTransactionsInStateList;
    /// <summary>
    /// Always schedule ACH auto payments as scheduled
    /// </summary>
    public const Rule AlwaysScheduleACHAutoPmtsAsScheduled = Rule.SystemRuleAlwaysScheduleACHAutoPmtsAsScheduled;
    /// <summary>
    /// Authenticate user for new API
    /// </summary>
    public const Rule AuthenticateUserForNewApi = Rule.SystemRuleAuthenticateUserForNewApi;
    /// <summary>
    /// Auto clear ACH banking days
    /// </summary>
    public const Rule AutoClearACHBankingDays = Rule.SystemRuleAutoClearACHBankingDays;
    /// <summary>
    /// Auto clear ACH funding days
    /// </summary>
    public const Rule AutoClearACHFundingDays = Rule.SystemRuleAutoClearACHFundingDays;
    /// <summary>
    /// Auto clear returned item sent notifications after X days
    /// </summary>
    public const Rule AutoClearReturnedItemSentNotificationsAfterXDays = Rule.SystemRuleAutoClearReturnedItemSentNotificationsAfterXDays;
    /// <summary>
    /// Automated credit bureau pull
    /// </summary>
    public const Rule AutomatedCreditBureauPull = Rule.SystemRuleAutomatedCreditBureauPull;
    /// <summary>
    /// Auto rebate, do not advance payment
    /// </summary>
    public const Rule AutoRebateDoNotAdvancePmt = Rule.SystemRuleAutoRebateDoNotAdvancePmt;
    /// <summary>
    /// Auto send charged off checks to central collections
    /// </summary>
    public const Rule AutoSendChargedOffCheckstoCentralCollections = Rule.SystemRuleAutoSendChargedOffCheckstoCentralCollections;
    /// <summary>
    /// Auto send returned checks to central collections
    /// </summary>
    public const Rule AutoSendReturnedCheckstoCentralCollections = Rule.SystemRuleAutoSendReturnedCheckstoCentralCollections;
    /// <summary>
    /// Bad debt recorded at initial return
    /// </summary>
    public const Rule BadDebtRecordedAtInitReturn = Rule.SystemRuleBadDebtRecordedAtInitReturn;
    /// <summary>
    /// Blackbook commercial value field
    /// </summary>
    public const Rule BlackbookCommercialValueField = Rule.SystemRuleBlackbookCommercialValueField;
    /// <summary>
    /// Blackbook lookup by VIN
    /// </summary>
    public const Rule BlackbookLookupByVIN = Rule.SystemRuleBlackbookLookupByVIN;
    /// <summary>
    /// Blackbook value field
    /// </summary>
    public const Rule BlackbookValueField = Rule.SystemRuleBlackbookValueField;
    /// <summary>
    /// Block Western Union transfer payments on exceptions
    /// </summary>
    public const Rule BlockWesternUnionTransferPaymentsOnExceptions = Rule.SystemRuleBlockWesternUnionTransferPaymentsOnExceptions;
    /// <summary>
    /// Business date is current date
    /// </summary>
    public const Rule BusinessDateisCurrentDate = Rule.SystemRuleBusinessDateisCurrentDate;
    /// <summary>
    /// Bypass collections manager assignment hierarchy
    /// </summary>
    public const Rule BypassCollectionsManagerAssignmentHierarchy = Rule.SystemRuleBypassCollectionsManagerAssignmentHierarchy;
    /// <summary>
    /// Cancel future scheduled appointments if appointment is not kept
    /// </summary>
    public const Rule CancelFutureScheduledAppointmentsIfAppointmentIsNotKept = Rule.SystemRuleCancelFutureScheduledAppointmentsIfAppointmentIsNotKept;
    /// <summary>
    /// Cancel pending ACH on full payment
    /// </summary>
    public const Rule CancelPendingACHOnFullPayment = Rule.SystemRuleCancelPendingACHOnFullPayment;
    /// <summary>
    /// Cancel pending ACH when unenrolling loan autopay
    /// </summary>
    public const Rule CancelPendingACHWhenUnenrollingLoanAutoPay = Rule.SystemRuleCancelPendingACHWhenUnenrollingLoanAutoPay;
    /// <summary>
    /// Cancel scheduled ACH deposit when check is bought back
    /// </summary>
    public const Rule CancelScheduledACHDepositWhenCheckIsBoughtBack = Rule.SystemRuleCancelScheduledACHDepositWhenCheckIsBoughtBack;
    /// <summary>
    /// Cashier cannot clear deposited checks
    /// </summary>
    public const Rule CashierCannotClearDepositedChecks = Rule.SystemRuleCashierCannotClearDepositedChecks;
    /// <summary>
    /// Cashier can only void their own transactions
    /// </summary>
    public const Rule CashierCanOnlyVoidTheirTransactions = Rule.SystemRuleCashierCanOnlyVoidTheirTransactions;
    /// <summary>
    /// Central collections auto ACH - ACH EE date for non direct deposit customers
    /// </summary>
    public const Rule CCAutoACHACHEEDatefornonDirectDepositCustomers = Rule.SystemRuleCCAutoACHACHEEDatefornonDirectDepositCustomers;
    /// <summary>
    /// Central collections auto ACH - ACH EE date for non direct deposit customers with pay date of Friday
    /// </summary>
    public const Rule CCAutoACHACHEEDatefornonDirectDepositCustomerswithPayDateofFriday = Rule.SystemRuleCCAutoACHACHEEDatefornonDirectDepositCustomerswithPayDateofFriday;
    /// <summary>
    /// Central collections auto ACH - allow ACH if there is a pending ACH for the same item
    /// </summary>
    public const Rule CCAutoACHAllowACHifthereisapendingACHforthesameitem = Rule.SystemRuleCCAutoACHAllowACHifthereisapendingACHforthesameitem;
    /// <summary>
    /// Central collections auto ACH - enabled ACH return actions
    /// </summary>
    public const Rule CCAutoACHEnabledACHReturnActions = Rule.SystemRuleCCAutoACHEnabledACHReturnActions;
    /// <summary>
    /// Central collections auto ACH - minimum threshold amount to ACH
    /// </summary>
    public const Rule CCAutoACHMinimumthresholdamounttoACH = Rule.SystemRuleCCAutoACHMinimumthresholdamounttoACH;
    /// <summary>
    /// Central collections auto ACH - NACHA days old threshold for checks
    /// </summary>
    public const Rule CCAutoACHNACHADaysOldThresholdchecks = Rule.SystemRuleCCAutoACHNACHADaysOldThresholdchecks;
    /// <summary>
    /// Central collections auto ACH - NACHA days old threshold from current due date
    /// </summary>
    public const Rule CCAutoACHNACHADaysOldThresholdfromcurrentduedate = Rule.SystemRuleCCAutoACHNACHADaysOldThresholdfromcurrentduedate;
    /// <summary>
    /// Central collections auto ACH - NACHA exclude loans with consecutive returns on same payment
    /// </summary>
    public const Rule CCAutoACHNACHAExcludeLoanswithconsecutivereturnsonsamepayment = Rule.SystemRuleCCAutoACHNACHAExcludeLoanswithconsecutivereturnsonsamepayment;
    /// <summary>
    /// Central collections auto ACH - NACHA maximum number of ACH attempts for an item
    /// </summary>
    public const Rule CCAutoACHNACHAMaximumnumberofACHattemptsforanitem = Rule.SystemRuleCCAutoACHNACHAMaximumnumberofACHattemptsforanitem;
    /// <summary>
    /// Central collections auto ACH - NACHA minimum number of days between ACH attempts for an item
    /// </summary>
    public const Rule CCAutoACHNACHAMinimumnumberofDaysbetweenACHattemptsforanitem = Rule.SystemRuleCCAutoACHNACHAMinimumnumberofDaysbetweenACHattemptsforanitem;
    /// <summary>
    /// Central collections auto ACH - require notes for manual ACH blacklist
    /// </summary>
    public const Rule CCAutoACHRequireNotesForManualACHBlacklist = Rule.SystemRuleCCAutoACHRequireNotesForManualACHBlacklist;
    /// <summary>
    /// Central collections auto ACH - user customer defined ACH ineligible functionality
    /// </summary>
    public const Rule CCAutoACHUserCustomerDefinedACHIneligibleFunctionality = Rule.SystemRuleUseCustomerAchIneligible;
    /// <summary>
    /// Check cash drawer before transaction
    /// </summary>
    public const Rule CheckCashDrawerBeforeTrans = Rule.SystemRuleCheckCashDrawerBeforeTrans;
    /// <summary>
    /// Check cash vault before transaction
    /// </summary>
    public const Rule CheckCashVaultBeforeTrans = Rule.SystemRuleCheckCashVaultBeforeTrans;
    /// <summary>
    /// Chexar invoice close days
    /// </summary>
    public const Rule ChexarInvoiceCloseDays = Rule.SystemRuleChexarInvoiceCloseDays;
    /// <summary>
    /// Chexar log days
    /// </summary>
    public const Rule ChexarLogDays = Rule.SystemRuleChexarLogDays;
    /// <summary>
    /// Clarity clear bureau cache age
    /// </summary>
    public const Rule ClarityClearBureauCacheAge = Rule.SystemRuleClarityClearBureauCacheAge;
    /// <summary>
    /// Clarity missed payments routine number of days past due override
    /// </summary>
    public const Rule ClarityMissedPaymentsRoutineNumberOfDaysPastDueOverride = Rule.SystemRuleClarityMissedPaymentsRoutineNumberOfDaysPastDueOverride;
    /// <summary>
    /// Consider customer inactive after X days
    /// </summary>
    public const Rule ConsiderCustomerInactiveAfterXDays = Rule.SystemRuleConsiderCustomerInactiveAfterXDays;
    /// <summary>
    /// Courtesy extend to next pay date if next pay date is not within loan model min/max
    /// </summary>
    public const Rule CourtesyExtendToNextPaydateIfNextPaydateIsNotWithinLoanmodelMinMax = Rule.SystemRuleCourtesyExtendToNextPaydateIfNextPaydateIsNotWithinLoanmodelMinMax;
    /// <summary>
    /// Courtesy move enabled
    /// </summary>
    public const Rule CourtesyMoveEnabled = Rule.SystemRuleCourtesyMoveEnabled;
    /// <summary>
    /// Courtesy move maximum extension days
    /// </summary>
    public const Rule CourtesyMoveMaxExtensionDays = Rule.SystemRuleCourtesyMoveMaxExtensionDays;
    /// <summary>
    /// Courtesy move maximum number of extensions
    /// </summary>
    public const Rule CourtesyMoveMaxNumberOfExtensions = Rule.SystemRuleCourtesyMoveMaxNumberOfExtensions;
    /// <summary>
    /// Create ACH credit transaction on send date
    /// </summary>
    public const Rule CreateAchCreditTransOnSendDate = Rule.SystemRuleCreateAchCreditTransOnSendDate;
    /// <summary>
    /// Create ACH debit transaction on send date
    /// </summary>
    public const Rule CreateAchDebitTransOnSendDate = Rule.SystemRuleCreateAchDebitTransOnSendDate;
    /// <summary>
    /// Crypto currency indicator
    /// </summary>
    public const Rule CryptoCurrencyIndicator = Rule.SystemRuleCryptoCurrencyIndicator;
    /// <summary>
    /// CSO guarantee after maturity
    /// </summary>
    public const Rule CSOGuaranteeAfterMaturity = Rule.SystemRuleCSOGuaranteeAfterMaturity;
    /// <summary>
    /// CSO guarantee missed payments
    /// </summary>
    public const Rule CSOGuaranteeMissedPayments = Rule.SystemRuleCSOGuaranteeMissedPayments;
    /// <summary>
    /// CSO maximum number of active default rebates per customer
    /// </summary>
    public const Rule CSOMaxNumberOfActiveDefaultRebatesPerCustomer = Rule.SystemRuleCSOMaxNumberOfActiveDefaultRebatesPerCustomer;
    /// <summary>
    /// CSO number of payments to cure active default
    /// </summary>
    public const Rule CSONumberOfPaymentsToCureActiveDefault = Rule.SystemRuleCSONumberOfPaymentsToCureActiveDefault;
    /// <summary>
    /// Cure active default with single period payment
    /// </summary>
    public const Rule CureActiveDefaultWithSinglePerdiodPayment = Rule.SystemRuleCureActiveDefaultWithSinglePerdiodPayment;
    /// <summary>
    /// Customer record retention
    /// </summary>
    public const Rule CustomerRecordRetention = Rule.SystemRuleCustomerRecordRetention;
    /// <summary>
    /// Custom refinance message
    /// </summary>
    public const Rule CustomRefinanceMessage = Rule.SystemRuleCustomRefinanceMessage;
    /// <summary>
    /// Daily bitcoin purchase amount
    /// </summary>
    public const Rule DailyBitcoinPurchaseAmount = Rule.SystemRuleDailyBitcoinPurchaseAmount;
    /// <summary>
    /// Decision engine approval implies workflow auto approval
    /// </summary>
    public const Rule DecisionEngineApprovalImpliesWorkflowAutoApproval = Rule.SystemRuleDecisionEngineApprovalImpliesWorkflowAutoApproval;
    /// <summary>
    /// Decision engine bypass during refinance
    /// </summary>
    public const Rule DecisionEngineBypassDuringRefinance = Rule.SystemRuleDecisionEngineBypassDuringRefinance;
    /// <summary>
    /// Default ACH send date is XX business days before EE date
    /// </summary>
    public const Rule DefaultACHSendDateIsXXBusinesDaysBeforeEEDate = Rule.SystemRuleDefaultACHSendDateIsXXBusinesDaysBeforeEEDate;
    /// <summary>
    /// Default garnishment reminder schedule
    /// </summary>
    public const Rule DefaultGarnishmentReminderSchedule = Rule.SystemRuleDefaultGarnishmentReminderSchedule;
    /// <summary>
    /// Default home screen grid items
    /// </summary>
    public const Rule DefaultHomescreenGridItems = Rule.SystemRuleDefaultHomescreenGridItems;
    /// <summary>
    /// Default mileage rate
    /// </summary>
    public const Rule DefaultMileageRate = Rule.SystemRuleDefaultMileageRate;
    /// <summary>
    /// Default referral payment amount
    /// </summary>
    public const Rule DefaultReferralPaymentAmount = Rule.SystemRuleDefaultReferralPaymentAmount;
    /// <summary>
    /// Default returned check fee
    /// </summary>
    public const Rule DefaultReturnedCheckFee = Rule.SystemRuleDefaultReturnedCheckFee;
    /// <summary>
    /// Default spoke to option
    /// </summary>
    public const Rule DefaultSpokeToOption = Rule.SystemRuleDefaultSpokeToOption;
    /// <summary>
    /// Disable AML threshold check
    /// </summary>
    public const Rule DisableAMLThresholdCheck = Rule.SystemRuleDisableAMLThresholdCheck;
    /// <summary>
    /// Disable auto approval of funding ACH
    /// </summary>
    public const Rule DisableAutoApprovalFundingACH = Rule.SystemRuleDisableAutoApprovalFundingACH;
    /// <summary>
    /// Disable cancel ACH on autopay
    /// </summary>
    public const Rule DisableCancelAchOnAutopay = Rule.SystemRuleDisableCancelAchOnAutopay;
    /// <summary>
    /// Disable card data entry in web
    /// </summary>
    public const Rule DisableCardDataEntryInWeb = Rule.SystemRuleDisableCardDataEntryInWeb;
    /// <summary>
    /// Disable check number preview
    /// </summary>
    public const Rule DisableCheckNumberPreview = Rule.SystemRuleDisableCheckNumberPreview;
    /// <summary>
    /// Disable CIP check for dash card
    /// </summary>
    public const Rule DisableCIPCheckForDashCard = Rule.SystemRuleDisableCIPCheckForDashCard;
    /// <summary>
    /// Disable commercial vehicles
    /// </summary>
    public const Rule DisableCommercialVehicles = Rule.SystemRuleDisableCommercialVehicles;
    /// <summary>
    /// Disable default home screen background colors
    /// </summary>
    public const Rule DisableDefaultHomeScreenBackgroundColors = Rule.SystemRuleDisableDefaultHomeScreenBackgroundColors;
    /// <summary>
    /// Disable deposited cashed checks on hold actions
    /// </summary>
    public const Rule DisableDepositedCashedChecksOnHoldActions = Rule.SystemRuleDisableDepositedCashedChecksOnHoldActions;
    /// <summary>
    /// Disable DM statement warning
    /// </summary>
    public const Rule DisableDmStmtWarning = Rule.SystemRuleDisableDmStmtWarning;
    /// <summary>
    /// Disable drawer type selection
    /// </summary>
    public const Rule DisableDrawerTypeSelection = Rule.SystemRuleDisableDrawerTypeSelection;
    /// <summary>
    /// Disable enrollment in automatic payments
    /// </summary>
    public const Rule DisableEnrollmentInAutomaticPayments = Rule.SystemRuleDisableEnrollmentInAutomaticPayments;
    /// <summary>
    /// Disable ESign funding split
    /// </summary>
    public const Rule DisableESignFundingSplit = Rule.SystemRuleDisableESignFundingSplit;
    /// <summary>
    /// Disable initial draw on LOC
    /// </summary>
    public const Rule DisableInitialDrawOnLOC = Rule.SystemRuleDisableInitialDrawOnLOC;
    /// <summary>
    /// Disable interest void on refinance void
    /// </summary>
    public const Rule DisableInterestVoidOnRefiVoid = Rule.SystemRuleDisableInterestVoidOnRefiVoid;
    /// <summary>
    /// Disable refinance for legal status customers
    /// </summary>
    public const Rule DisableLegalStatusCustomerRefinance = Rule.SystemRuleDisableLegalStatusCustomerRefinance;
    /// <summary>
    /// Disable payment void on refinance void
    /// </summary>
    public const Rule DisablePaymentvoidOnRefiVoid = Rule.SystemRuleDisablePaymentvoidOnRefiVoid;
    /// <summary>
    /// Disable RPP payment plan type
    /// </summary>
    public const Rule DisableRPPPmtPlanType = Rule.SystemRuleDisableRPPPmtPlanType;
    /// <summary>
    /// Disable time clock
    /// </summary>
    public const Rule DisableTimeClock = Rule.SystemRuleDisableTimeClock;
    /// <summary>
    /// Disable two way text message entry
    /// </summary>
    public const Rule DisableTwoWayTextMsgEntry = Rule.SystemRuleDisableTwoWayTextMsgEntry;
    /// <summary>
    /// Disable the protocol handler
    /// </summary>
    public const Rule DisableZenlariaProtocolHandler = Rule.SystemRuleDisableZenlariaProtocolHandler;
    /// <summary>
    /// Disable virtual store external link
    /// </summary>
    public const Rule DisableVirtualStoreExternalLink = Rule.SystemRuleDisableVirtualStoreExternalLink;
    /// <summary>
    /// Display customer ledger card
    /// </summary>
    public const Rule DisplayCustomerLedgerCard = Rule.SystemRuleDisplayCustomerLedgerCard;
    /// <summary>
    /// Display field underwriting score to field users
    /// </summary>
    public const Rule DisplayFieldUnderwritingScoreToFieldUsers = Rule.SystemRuleDisplayFieldUnderwritingScoreToFieldUsers;
    /// <summary>
    /// Display mobile profile
    /// </summary>
    public const Rule DisplayMobileProfile = Rule.SystemRuleDisplayMobileProfile;
    /// <summary>
    /// Display payment enrollment information
    /// </summary>
    public const Rule DisplayPaymentEnrollmentInformation = Rule.SystemRuleDisplayPaymentEnrollmentInformation;
    /// <summary>
    /// Display previous system IDs
    /// </summary>
    public const Rule DisplayPreviousSystemIds = Rule.SystemRuleDisplayPreviousSystemIds;
    /// <summary>
    /// Display soft warning message for expired ID
    /// </summary>
    public const Rule DisplaySoftWarningMessageforExpiredID = Rule.SystemRuleDisplaySoftWarningMessageforExpiredID;
    /// <summary>
    /// Do not allow cashier to move loan to central collections
    /// </summary>
    public const Rule DoNotAllowCashierToMoveLoanToCentralCollections = Rule.SystemRuleDoNotAllowCashierToMoveLoanToCentralCollections;
    /// <summary>
    /// Do not allow collection teller to grab unassigned loans
    /// </summary>
    public const Rule DoNotAllowCollectionTellerToGrabUnassignedLoans = Rule.SystemRuleDoNotAllowCollectionTellerToGrabUnassignedLoans;
    /// <summary>
    /// Do not allow customer status change when charged off
    /// </summary>
    public const Rule DoNotAllowCustomerStatusChangeWhenChargedOff = Rule.SystemRuleDoNotAllowCustomerStatusChangeWhenChargedOff;
    /// <summary>
    /// Do not allow extension transactions for customers in active military
    /// </summary>
    public const Rule DoNotAllowExtensionTransactionsForCustomersInActiveMilitary = Rule.SystemRuleDoNotAllowExtensionTransactionsForCustomersInActiveMilitary;
    /// <summary>
    /// Do not allow loan actions at other business units
    /// </summary>
    public const Rule DoNotAllowLoanActionsAtOtherBusinessUnits = Rule.SystemRuleDoNotAllowLoanActionsAtOtherBusinessUnits;
    /// <summary>
    /// Do not allow loan payment due dates on non bank days
    /// </summary>
    public const Rule DoNotAllowLoanPaymentDueDatesOnNonBankDays = Rule.SystemRuleDoNotAllowLoanPaymentDueDatesOnNonBankDays;
    /// <summary>
    /// Do not allow loans in these states
    /// </summary>
    public const Rule DoNotAllowLoanTheseStates = Rule.SystemRuleDoNotAllowLoanTheseStates;
    /// <summary>
    /// Do not allow loan with expired ID
    /// </summary>
    public const Rule DoNotAllowLoanWithExpiredID = Rule.SystemRuleDoNotAllowLoanWithExpiredID;
    /// <summary>
    /// Do not allow new LOC with open title loan
    /// </summary>
    public const Rule DoNotAllowNewLOCWithOpenTitle = Rule.SystemRuleDoNotAllowNewLOCWithOpenTitle;
    /// <summary>
    /// Do not allow new origination with pending ACH
    /// </summary>
    public const Rule DoNotAllowNewOriginationPendingACH = Rule.SystemRuleDoNotAllowNewOriginationPendingACH;
    /// <summary>
    /// Do not allow new principal during refinance
    /// </summary>
    public const Rule DoNotAllowNewPrincipalDuringRefi = Rule.SystemRuleDoNotAllowNewPrincipalDuringRefi;
    /// <summary>
    /// Do not allow new title loan with open LOC
    /// </summary>
    public const Rule DoNotAllowNewTitleWithOpenLOC = Rule.SystemRuleDoNotAllowNewTitleWithOpenLOC;
    /// <summary>
    /// Do not allow NSF prepayment
    /// </summary>
    public const Rule DoNotAllowNSFPrepayment = Rule.SystemRuleDoNotAllowNSFPrepayment;
    /// <summary>
    /// Do not allow originations at other business units
    /// </summary>
    public const Rule DoNotAllowOriginationsAtOtherBusinessUnits = Rule.SystemRuleDoNotAllowOriginationsAtOtherBusinessUnits;
    /// <summary>
    /// Do not allow transactions without an open drawer
    /// </summary>
    public const Rule DoNotAllowTransactionsWithoutAnOpenDrawer = Rule.SystemRuleDoNotAllowTransactionsWithoutAnOpenDrawer;
    /// <summary>
    /// Do not book accrued interest during payment
    /// </summary>
    public const Rule DoNotBookAccruedInterestDuringPayment = Rule.SystemRuleDoNotBookAccruedInterestDuringPayment;
    /// <summary>
    /// Do not book accrued interest on set repo
    /// </summary>
    public const Rule DoNotBookAccruedInterestOnSetRepo = Rule.SystemRuleDoNotBookAccruedInterestOnSetRepo;
    /// <summary>
    /// Do not book interest on right to cure
    /// </summary>
    public const Rule DoNotBookInterestOnRTC = Rule.SystemRuleDoNotBookInterestOnRTC;
    /// <summary>
    /// Do not charge suspended interest after resuming interest
    /// </summary>
    public const Rule DoNotChargeSuspendedInterestAfterResumingInterest = Rule.SystemRuleDoNotChargeSuspendedInterestAfterResumingInterest;
    /// <summary>
    /// Do not display active default on home screen
    /// </summary>
    public const Rule DoNotDisplayActiveDefaultOnHomescreen = Rule.SystemRuleDoNotDisplayActiveDefaultOnHomescreen;
    /// <summary>
    /// Do not link customer name
    /// </summary>
    public const Rule DoNotLinkCustomerName = Rule.SystemRuleDontLinkCustomerName;
    /// <summary>
    /// Do not mark appointments kept if a payment is satisfied
    /// </summary>
    public const Rule DoNotMarkAppointmentsKeptIfAPaymentIsSatisfied = Rule.SystemRuleDoNotMarkAppointmentsKeptIfAPaymentIsSatisfied;
    /// <summary>
    /// Do not allow corporate user drawer access
    /// </summary>
    public const Rule DontAllowCorpUsrDrawerAccess = Rule.SystemRuleDontAllowCorpUsrDrawerAccess;
    /// <summary>
    /// Enable 24 hour roll forward
    /// </summary>
    public const Rule Enable24HourRollForward = Rule.SystemRuleEnable24HourRollForward;
    /// <summary>
    /// Enable ACH fall back for debit card funding failure
    /// </summary>
    public const Rule EnableAchFallBackForDebitCardFundingFailure = Rule.SystemRuleEnableAchFallBackForDebitCardFundingFailure;
    /// <summary>
    /// Enable ACH opt out
    /// </summary>
    public const Rule EnableACHOptOut = Rule.SystemRuleEnableACHOptOut;
    /// <summary>
    /// Enable AP vendor integration
    /// </summary>
    public const Rule EnableAPVendorIntegration = Rule.SystemRuleEnableAPVendorIntegration;
    /// <summary>
    /// Enable auto active default
    /// </summary>
    public const Rule EnableAutoActiveDefault = Rule.SystemRuleEnableAutoActiveDefault;
    /// <summary>
    /// Enable auto clear of payments by check
    /// </summary>
    public const Rule EnableAutoClearPaymentsByCheck = Rule.SystemRuleEnableAutoClearPaymentsByCheck;
    /// <summary>
    /// Enable available credit
    /// </summary>
    public const Rule EnableAvailableCredit = Rule.SystemRuleEnableAvailableCredit;
    /// <summary>
    /// Enable BioCatch
    /// </summary>
    public const Rule EnableBiocatch = Rule.SystemRuleEnableBiocatch;
    /// <summary>
    /// Enable Boost decision engine
    /// </summary>
    public const Rule EnableBoostDecisionEngine = Rule.SystemRuleEnableBoostDecisionEngine;
    /// <summary>
    /// Enable Canadian customization
    /// </summary>
    public const Rule EnableCanadianCustomization = Rule.SystemRuleEnableCanadianCustomization;
    /// <summary>
    /// Enable central servicing UI elements
    /// </summary>
    public const Rule EnableCentralServicingUiElements = Rule.SystemRuleEnableCentralServicingUiElements;
    /// <summary>
    /// Enable chargeback status
    /// </summary>
    public const Rule EnableChargebackStatus = Rule.SystemRuleEnableChargebackStatus;
    /// <summary>
    /// Enable check cashing fee configuration
    /// </summary>
    public const Rule EnableCheckCashingFeeConfiguration = Rule.SystemRuleEnableCheckCashingFeeConfiguration;
    /// <summary>
    /// Enable Chexar
    /// </summary>
    public const Rule EnableChexar = Rule.SystemRuleEnableChexar;
    /// <summary>
    /// Enable Clarity clear bureau reports
    /// </summary>
    public const Rule EnableClarityClearBureauReports = Rule.SystemRuleEnableClarityClearBureauReports;
    /// <summary>
    /// Enable clear other items warning message
    /// </summary>
    public const Rule EnableClearOtherItemsWarningMessage = Rule.SystemRuleEnableClearOtherItemsWarningMessage;
    /// <summary>
    /// Enable CLVerify auto approve
    /// </summary>
    public const Rule EnableClVerifyAutoApprove = Rule.SystemRuleEnableClVerifyAutoApprove;
    /// <summary>
    /// Enable collectible fees
    /// </summary>
    public const Rule EnableCollectibleFees = Rule.SystemRuleEnableCollectibleFees;
    /// <summary>
    /// Enable consumer loan application process
    /// </summary>
    public const Rule EnableConsumerLoanApplicationProcess = Rule.SystemRuleEnableConsumerLoanApplicationProcess;
    /// <summary>
    /// Enable custom email template
    /// </summary>
    public const Rule EnableCustomEmailTemplate = Rule.SystemRuleEnableCustomEmailTemplate;
    /// <summary>
    /// Enable customer attachment during sync
    /// </summary>
    public const Rule EnableCustomerAttachmentDuringSync = Rule.SystemRuleEnableCustomerAttachmentDuringSync;
    /// <summary>
    /// Enable customer photo in workflow
    /// </summary>
    public const Rule EnableCustomerPhotoInWorkflow = Rule.SystemRuleEnableCustomerPhotoInWorkflow;
    /// <summary>
    /// Enable customer portal
    /// </summary>
    public const Rule EnableCustomerPortal = Rule.SystemRuleEnableCustomerPortal;
    /// <summary>
    /// Enable customer SSN confirmation
    /// </summary>
    public const Rule EnableCustomerSSNConfirmation = Rule.SystemRuleEnableCustomerSSNConfirmation;
    /// <summary>
    /// Enable DataX auto approve
    /// </summary>
    public const Rule EnableDataXAutoApprove = Rule.SystemRuleEnableDataXAutoApprove;
    /// <summary>
    /// Enable decision engine rescore
    /// </summary>
    public const Rule EnableDecisionEngineRescore = Rule.SystemRuleEnableDecisionEngineRescore;
    /// <summary>
    /// Enable default curing
    /// </summary>
    public const Rule EnableDefaultCuring = Rule.SystemRuleEnableDefaultCuring;
    /// <summary>
    /// Enable default for legal loans
    /// </summary>
    public const Rule EnableDefaultForLegalLoans = Rule.SystemRuleEnableDefaultForLegalLoans;
    /// <summary>
    /// Enable Dejavoo terminal
    /// </summary>
    public const Rule EnableDejavooTerminal = Rule.SystemRuleEnableDejavooTerminal;
    /// <summary>
    /// Enable deny new loans flag
    /// </summary>
    public const Rule EnableDenyNewLoansFlag = Rule.SystemRuleEnableDenyNewLoansFlag;
    /// <summary>
    /// Enable dependents
    /// </summary>
    public const Rule EnableDependents = Rule.SystemRuleEnableDependents;
    /// <summary>
    /// Enable double blind bank account entry
    /// </summary>
    public const Rule EnableDoubleBlindBankAccountEntry = Rule.SystemRuleEnableDoubleBlindBankAccountEntry;
    /// <summary>
    /// Enable bank routing and account number confirmation
    /// </summary>
    public const Rule EnableBankRoutingandAccountNumberConfirmation = Rule.SystemRuleEnableBankRoutingandAccountNumberConfirmation;
    /// <summary>
    /// Enable dual customer referral payments
    /// </summary>
    public const Rule EnableDualCustomerReferralPayments = Rule.SystemRuleEnableDualCustomerReferralPayments;
    /// <summary>
    /// Enable call log workflows
    /// </summary>
    public const Rule EnableCallLogWorkflows = Rule.EnableCallLogWorkflows;
    /// <summary>
    /// Enable eCash service ABA
    /// </summary>
    public const Rule EnableeCashSvcABA = Rule.SystemRuleEnableeCashSvcABA;
    /// <summary>
    /// Enable eCash service Blackbook
    /// </summary>
    public const Rule EnableeCashSvcBlackbook = Rule.SystemRuleEnableeCashSvcBlackbook;
    /// <summary>
    /// Enable eCash service Blackbook commercial
    /// </summary>
    public const Rule EnableeCashSvcBlackbookCommercial = Rule.SystemRuleEnableeCashSvcBlackbookCommercial;
    /// <summary>
    /// Enable email address validation
    /// </summary>
    public const Rule EnableEmailAddressValidation = Rule.SystemRuleEnableEmailAddressValidation;
    /// <summary>
    /// Enable email privacy mask
    /// </summary>
    public const Rule EnableEmailPrivacyMask = Rule.SystemRuleEnableEmailPrivacyMask;
    /// <summary>
    /// Enable end of day auto print reports
    /// </summary>
    public const Rule EnableEndofDayAutoPrintReports = Rule.SystemRuleEnableEndofDayAutoPrintReports;
    /// <summary>
    /// Enable enhanced bankruptcy
    /// </summary>
    public const Rule EnableEnhancedBankruptcy = Rule.SystemRuleEnableEnhancedBankruptcy;
    /// <summary>
    /// Enable ETL
    /// </summary>
    public const Rule EnableETL = Rule.SystemRuleEnableETL;
    /// <summary>
    /// Enable excessive payment attempts checks
    /// </summary>
    public const Rule EnableExcessivePaymentAttemptsChecks = Rule.SystemRuleEnableExcessivePaymentAttemptsChecks;
    /// <summary>
    /// Enable external camera
    /// </summary>
    public const Rule EnableExtCamera = Rule.SystemRuleEnableExtCamera;
    /// <summary>
    /// Enable external check scanner
    /// </summary>
    public const Rule EnableExtCheckScanner = Rule.SystemRuleEnableExtCheckScanner;
    /// <summary>
    /// Enable external links
    /// </summary>
    public const Rule EnableExternalLinks = Rule.SystemRuleEnableExternalLinks;
    /// <summary>
    /// Enable external ID scanner
    /// </summary>
    public const Rule EnableExtIdScanner = Rule.SystemRuleEnableExtIdScanner;
    /// <summary>
    /// Enable FactorTrust credit report viewing
    /// </summary>
    public const Rule EnableFactorTrustCreditReportViewing = Rule.SystemRuleEnableFactorTrustCreditReportViewing;
    /// <summary>
    /// Enable field calls
    /// </summary>
    public const Rule EnableFieldCalls = Rule.SystemRuleEnableFieldCalls;
    /// <summary>
    /// Enable fraud detection and prevention
    /// </summary>
    public const Rule EnableFraudDetectionAndPrevention = Rule.SystemRuleEnableFraudDetectionAndPrevention;
    /// <summary>
    /// Enable GL code class names and accounts
    /// </summary>
    public const Rule EnableGLCodeClassNamesandAccounts = Rule.SystemRuleEnableGLCodeClassNamesandAccounts;
    /// <summary>
    /// Enable gross/net pay amounts
    /// </summary>
    public const Rule EnableGrossNetPayAmounts = Rule.SystemRuleEnableGrossNetPayAmounts;
    /// <summary>
    /// Enable insurance fee if customer reaches maximum age
    /// </summary>
    public const Rule EnableInsuranceFeeIfCustomerReachesMaxAge = Rule.SystemRuleEnableInsuranceFeeIfCustomerReachesMaxAge;
    /// <summary>
    /// Enable inter store transfer
    /// </summary>
    public const Rule EnableInterStoreTransfer = Rule.SystemRuleEnableInterStoreTransfer;
    /// <summary>
    /// Enable iovation
    /// </summary>
    public const Rule EnableIovation = Rule.SystemRuleEnableIovation;
    /// <summary>
    /// Enable LeadEnvy decision engine
    /// </summary>
    public const Rule EnableLeadEnvyDecisionEngine = Rule.SystemRuleEnableLeadEnvyDecisionEngine;
    /// <summary>
    /// Enable leads queue
    /// </summary>
    public const Rule EnableLeadsQueue = Rule.SystemRuleEnableLeadsQueue;
    /// <summary>
    /// Enable live checks
    /// </summary>
    public const Rule EnableLiveChecks = Rule.SystemRuleEnableLiveChecks;
    /// <summary>
    /// Enable loan finder
    /// </summary>
    public const Rule EnableLoanFinder = Rule.SystemRuleEnableLoanFinder;
    /// <summary>
    /// Enable loan payment deferrals
    /// </summary>
    public const Rule EnableLoanPaymentDeferrals = Rule.SystemRuleEnableLoanPaymentDeferrals;
    /// <summary>
    /// Enable LOC extension on legal
    /// </summary>
    public const Rule EnableLOCExtensionOnLegal = Rule.SystemRuleEnableLOCExtensionOnLegal;
    /// <summary>
    /// Enable LOC rebate
    /// </summary>
    public const Rule EnableLocRebate = Rule.SystemRuleEnableLocRebate;
    /// <summary>
    /// Enable LOC statement suppression
    /// </summary>
    public const Rule EnableLOCStatementSuppression = Rule.SystemRuleEnableLOCStatementSuppression;
    /// <summary>
    /// Enable maximum credit for loan
    /// </summary>
    public const Rule EnableMaxCreditForLoan = Rule.SystemRuleEnableMaxCreditForLoan;
    /// <summary>
    /// Enable maximum credit based on income
    /// </summary>
    public const Rule EnableMaximumCreditBasedOnIncome = Rule.SystemRuleEnableMaximumCreditBasedOnIncome;
    /// <summary>
    /// Enable MicroBilt underwriting
    /// </summary>
    public const Rule EnableMicroBiltUnderwriting = Rule.SystemRuleEnableMicroBiltUnderwriting;
    /// <summary>
    /// Enable miscellaneous sales tools
    /// </summary>
    public const Rule EnableMiscSalesTools = Rule.SystemRuleEnableMiscSalesTools;
    /// <summary>
    /// Enable MLA database during new loan
    /// </summary>
    public const Rule EnableMlaDatabaseDuringNewLoan = Rule.SystemRuleEnableMlaDatabaseDuringNewLoan;
    /// <summary>
    /// Enable MLA database during refinance
    /// </summary>
    public const Rule EnableMlaDatabaseDuringRefinance = Rule.SystemRuleEnableMlaDatabaseDuringRefinance;
    /// <summary>
    /// Enable advance module
    /// </summary>
    public const Rule EnableModuleAdvance = Rule.SystemRuleEnableModuleAdvance;
    /// <summary>
    /// Enable check cashing module
    /// </summary>
    public const Rule EnableModuleCheckCashing = Rule.SystemRuleEnableModuleCheckCashing;
    /// <summary>
    /// Enable installment module
    /// </summary>
    public const Rule EnableModuleInstallment = Rule.SystemRuleEnableModuleInstallment;
    /// <summary>
    /// Enable LOC module
    /// </summary>
    public const Rule EnableModuleLoc = Rule.SystemRuleEnableModuleLoc;
    /// <summary>
    /// Enable title loan module
    /// </summary>
    public const Rule EnableModuleTitleLoan = Rule.SystemRuleEnableModuleTitleLoan;
    /// <summary>
    /// Enable NCP
    /// </summary>
    public const Rule EnableNCP = Rule.SystemRuleEnableNCP;
    /// <summary>
    /// Enable new LMS
    /// </summary>
    public const Rule EnableNewLms = Rule.SystemRuleEnableNewLms;
    /// <summary>
    /// Enable OERP
    /// </summary>
    public const Rule EnableOERP = Rule.SystemRuleEnableOERP;
    /// <summary>
    /// Enable onboard queue
    /// </summary>
    public const Rule EnableOnboardQueue = Rule.SystemRuleEnableOnboardQueue;
    /// <summary>
    /// Enable opt-in origination
    /// </summary>
    public const Rule EnableOptInOrigination = Rule.SystemRuleEnableOptInOrigination;
    /// <summary>
    /// Enable P360 eligibility
    /// </summary>
    public const Rule EnableP360Eligibility = Rule.SystemRuleEnableP360Eligibility;
    /// <summary>
    /// Enable payment roll forward
    /// </summary>
    public const Rule EnablePaymentRollForward = Rule.SystemRuleEnablePaymentRollForward;
    /// <summary>
    /// Enable phone privacy mask
    /// </summary>
    public const Rule EnablePhonePrivacyMask = Rule.SystemRuleEnablePhonePrivacyMask;
    /// <summary>
    /// Enable pledge renewal extension on legal
    /// </summary>
    public const Rule EnablePledgeRenewalExtensionOnLegal = Rule.SystemRuleEnablePledgeRenewalExtensionOnLegal;
    /// <summary>
    /// Enable pre-computed to interest bearing conversion
    /// </summary>
    public const Rule EnablePreCompToIBConversion = Rule.SystemRuleEnablePreCompToIBConversion;
    /// <summary>
    /// Enable previous loan cleared workflow step
    /// </summary>
    public const Rule EnablePreviousLoanClearedWorkflowStep = Rule.SystemRuleEnablePreviousLoanClearedWorkflowStep;
    /// <summary>
    /// Enable promotions module
    /// </summary>
    public const Rule EnablePromotionsModule = Rule.SystemRuleEnablePromotionsModule;
    /// <summary>
    /// Enable quote system
    /// </summary>
    public const Rule EnableQuoteSystem = Rule.SystemRuleEnableQuoteSystem;
    /// <summary>
    /// Enable refinance in state list
    /// </summary>
    public const Rule EnableRefinanceInStateList = Rule.SystemRuleEnableRefinanceInStateList;
    /// <summary>
    /// Enable report builder
    /// </summary>
    public const Rule EnableReportBuilder = Rule.SystemRuleEnableReportBuilder;
    /// <summary>
    /// Enable request documents
    /// </summary>
    public const Rule EnableRequestDocuments = Rule.SystemRuleEnableRequestDocuments;
    /// <summary>
    /// Enable retail portal
    /// </summary>
    public const Rule EnableRetailPortal = Rule.SystemRuleEnableRetailPortal;
    /// <summary>
    /// Enable returning blanks instead of zero values
    /// </summary>
    public const Rule EnableReturnBlanksInsteadOfZeroValues = Rule.SystemRuleEnableReturnBlanksInsteadOfZeroValues;
    /// <summary>
    /// Enable right to cure on charge off
    /// </summary>
    public const Rule EnableRtcOnChargeOff = Rule.SystemRuleEnableRtcOnChargeOff;
    /// <summary>
    /// Enable separate ESign links
    /// </summary>
    public const Rule EnableSeparateEsignLinks = Rule.SystemRuleEnableSeparateEsignLinks;
    /// <summary>
    /// Enable spiff
    /// </summary>
    public const Rule EnableSpiff = Rule.SystemRuleEnableSpiff;
    /// <summary>
    /// Enable SSN validation check
    /// </summary>
    public const Rule EnableSsnValidationCheck = Rule.SystemRuleEnableSsnValidationCheck;
    /// <summary>
    /// Enable store balance deposit
    /// </summary>
    public const Rule EnableStoreBalanceDeposit = Rule.SystemRuleEnableStoreBalanceDeposit;
    /// <summary>
    /// Enable Teletrack reporting
    /// </summary>
    public const Rule EnableTeletrackReporting = Rule.SystemRuleEnableTeletrackReporting;
    /// <summary>
    /// Enable Teletrack state database
    /// </summary>
    public const Rule EnableTeletrackStateDb = Rule.SystemRuleEnableTeletrackStateDb;
    /// <summary>
    /// Enable ThinkFinance decision engine
    /// </summary>
    public const Rule EnableThinkFinanceDecisionEngine = Rule.SystemRuleEnableThinkFinanceDecisionEngine;
    /// <summary>
    /// Enable TrustScience decision engine
    /// </summary>
    public const Rule EnableTrustScienceDecisionEngine = Rule.SystemRuleEnableTrustScienceDecisionEngine;
    /// <summary>
    /// Enable user license UI
    /// </summary>
    public const Rule EnableUserLicenseUI = Rule.SystemRuleEnableUserLicenseUI;
    /// <summary>
    /// Enable VeriStop
    /// </summary>
    public const Rule EnableVeriStop = Rule.SystemRuleEnableVeriStop;
    /// <summary>
    /// Enable Veritec deferral
    /// </summary>
    public const Rule EnableVeritecDeferral = Rule.SystemRuleEnableVeritecDeferral;
    /// <summary>
    /// Enable VIN lookup ACVe
    /// </summary>
    public const Rule EnableVINLookupACVe = Rule.SystemRuleEnableVINLookupACVe;
    /// <summary>
    /// Enable voluntary surrender
    /// </summary>
    public const Rule EnableVoluntarySurrender = Rule.SystemRuleEnableVoluntarySurrender;
    /// <summary>
    /// Enable Wells Fargo ACH preview
    /// </summary>
    public const Rule EnableWellsFargoACHPreview = Rule.SystemRuleEnableWellsFargoACHPreview;
    /// <summary>
    /// Enable Western Union transfer payments
    /// </summary>
    public const Rule EnableWesternUnionTransferPayments = Rule.SystemRuleEnableWesternUnionTransferPayments;
    /// <summary>
    /// Enable Wells Fargo positive pay
    /// </summary>
    public const Rule EnableWFPositivePay = Rule.SystemRuleEnableWFPositivePay;
    /// <summary>
    /// Excessive change due warning
    /// </summary>
    public const Rule ExcessiveChangeDueWarning = Rule.SystemRuleExcessiveChangeDueWarning;
    /// <summary>
    /// Exclude lien fees in other fees
    /// </summary>
    public const Rule ExcludeLienFeesInOtherFees = Rule.SystemRuleExcludeLienFeesInOtherFees;
    /// <summary>
    /// Exclude non late loans from central collections queues
    /// </summary>
    public const Rule ExcludeNonLateLoansFromCcQueues = Rule.SystemRuleExcludeNonLateLoansFromCcQueues;
    /// <summary>
    /// Exclude repo loans from home screen
    /// </summary>
    public const Rule ExcludeRepoLoansFromHomescreen = Rule.SystemRuleExcludeRepoLoansFromHomescreen;
    /// <summary>
    /// External check scanner model
    /// </summary>
    public const Rule ExtCheckScannerModel = Rule.SystemRuleExtCheckScannerModel;
    /// <summary>
    /// External ID scanner model
    /// </summary>
    public const Rule ExtIdScannerModel = Rule.SystemRuleExtIdScannerModel;
    /// <summary>
    /// FlexPay branding name
    /// </summary>
    public const Rule FlexPayBrandingName = Rule.SystemRuleFlexPayBrandingName;
    /// <summary>
    /// FlexPay log days
    /// </summary>
    public const Rule FlexPayLogDays = Rule.SystemRuleFlexPayLogDays;
    /// <summary>
    /// FlexPay prevent print
    /// </summary>
    public const Rule FlexPayPreventPrint = Rule.SystemRuleFlexPayPreventPrint;
    /// <summary>
    /// Hide alternate ID choice
    /// </summary>
    public const Rule HideAlternateIdChoice = Rule.SystemRuleHideAlternateIdChoice;
    /// <summary>
    /// Hide customer SSN
    /// </summary>
    public const Rule HideCustomerSSN = Rule.SystemRuleHideCustomerSSN;
    /// <summary>
    /// Hide legal charge off court
    /// </summary>
    public const Rule HideLegalChargeOffCourt = Rule.SystemRuleHideLegalChargeOffCourt;
    /// <summary>
    /// Hide migrated new loan document links
    /// </summary>
    public const Rule HideMigratedNewLoanDocumentLinks = Rule.SystemRuleHideMigratedNewLoanDocumentLinks;
    /// <summary>
    /// Hide virtual check images for API loans
    /// </summary>
    public const Rule HideVirtualCheckImagesForApiLoans = Rule.SystemRuleHideVirtualCheckImagesForApiLoans;
    /// <summary>
    /// Home screen sorts newest returns first
    /// </summary>
    public const Rule HomescreenSortNewestRtnFirst = Rule.SystemRuleHomescreenSortNewestRtnFirst;
    /// <summary>
    /// Honor prior day payoff quotes
    /// </summary>
    public const Rule HonorPriorDayPayoffQuotes = Rule.SystemRuleHonorPriorDayPayoffQuotes;
    /// <summary>
    /// Include ACH in central collections action items
    /// </summary>
    public const Rule IncludeAchInCCActionItems = Rule.SystemRuleIncludeAchInCCActionItems;
    /// <summary>
    /// Include fee in maximum loan calculation
    /// </summary>
    public const Rule IncludeFeeInMaxLoanCalculation = Rule.SystemRuleIncludeFeeInMaxLoanCalculation;
    /// <summary>
    /// Include loans with RPP's in auto default
    /// </summary>
    public const Rule IncludeLoansWithRPPInAutoDefault = Rule.SystemRuleIncludeLoansWithRPPInAutoDefault;
    /// <summary>
    /// Include membership fees in other fees
    /// </summary>
    public const Rule IncludeMembershipFeesInOtherFees = Rule.SystemRuleIncludeMembershipFeesInOtherFees;
    /// <summary>
    /// Interest and fees cannot exceed principal
    /// </summary>
    public const Rule InterestAndFeesCannotExceedPrincipal = Rule.SystemRuleInterestAndFeesCannotExceedPrincipal;
    /// <summary>
    /// iQDE query after X days inactive
    /// </summary>
    public const Rule IQDEQueryAfterXDaysInactive = Rule.SystemRuleiQDEQueryAfterXDaysInactive;
    /// <summary>
    /// Enable iStream
    /// </summary>
    public const Rule IStreamEnable = Rule.SystemRuleiStreamEnable;
    /// <summary>
    /// Late fee reduced maximum amount
    /// </summary>
    public const Rule LateFeeReducedMaxAmount = Rule.SystemRuleLateFeeReducedMaxAmount;
    /// <summary>
    /// Late fee reduced maximum threshold
    /// </summary>
    public const Rule LateFeeReducedMaxThreshold = Rule.SystemRuleLateFeeReducedMaxThreshold;
    /// <summary>
    /// LeadEnvy campaign ID for existing customers
    /// </summary>
    public const Rule LeadEnvyCampaignIdExistingCustomers = Rule.SystemRuleLeadEnvyCampaignIdExistingCustomers;
    /// <summary>
    /// LeadEnvy campaign ID for new customers
    /// </summary>
    public const Rule LeadEnvyCampaignIdNewCustomers = Rule.SystemRuleLeadEnvyCampaignIdNewCustomers;
    /// <summary>
    /// LeadEnvy clear maximum loan amount after X paid loans
    /// </summary>
    public const Rule LeadEnvyClearMaxLoanAmtAfterXPaidLoans = Rule.SystemRuleLeadEnvyClearMaxLoanAmtAfterXPaidLoans;
    /// <summary>
    /// LeadEnvy query after X days inactive
    /// </summary>
    public const Rule LeadEnvyQueryAfterXDaysInactive = Rule.SystemRuleLeadEnvyQueryAfterXDaysInactive;
    /// <summary>
    /// Legal status prevents status change
    /// </summary>
    public const Rule LegalStatusPreventsStatusChange = Rule.SystemRuleLegalStatusPreventsStatusChange;
    /// <summary>
    /// Limit ACH autopay to payment schedule amount
    /// </summary>
    public const Rule LimitAchAutopayToPaymentScheduleAmount = Rule.SystemRuleLimitAchAutopayToPaymentScheduleAmount;
    /// <summary>
    /// Limit loans associated to the same bank account - include bankrupt
    /// </summary>
    public const Rule LimitLoansAssociatedToTheSameBankAccountIncludeBankrupt = Rule.SystemRuleLimitLoansAssociatedToTheSameBankAccountIncludeBankrupt;
    /// <summary>
    /// Limit loans associated to the same bank account - prohibit
    /// </summary>
    public const Rule LimitLoansAssociatedToTheSameBankAccountProhibit = Rule.SystemRuleLimitLoansAssociatedToTheSameBankAccountProhibit;
    /// <summary>
    /// Limit loans associated to the same bank account - warning
    /// </summary>
    public const Rule LimitLoansAssociatedToTheSameBankAccountWarning = Rule.SystemRuleLimitLoansAssociatedToTheSameBankAccountWarning;
    /// <summary>
    /// Loan status change
    /// </summary>
    public const Rule LoanStatusChange = Rule.SystemRuleLoanStatusChange;
    /// <summary>
    /// LOC allow draw if past due
    /// </summary>
    public const Rule LocAllowDrawIfPastDue = Rule.SystemRuleLocAllowDrawIfPastDue;
    /// <summary>
    /// LOC bi-weekly/semi-monthly principal reduction percentage
    /// </summary>
    public const Rule LocBiWeeklySemiMonthlyPrincipalReductionPercentage = Rule.SystemRuleLocBiWeeklySemiMonthlyPrincipalReductionPercentage;
    /// <summary>
    /// LOC create initial draw independent of new loan
    /// </summary>
    public const Rule LocCreateInitialDrawIndependentOfNewLoan = Rule.SystemRuleLocCreateInitialDrawIndependentOfNewLoan;
    /// <summary>
    /// LOC limit between borrower and co-signer
    /// </summary>
    public const Rule LocLimitBetweenBorrowerAndCoSigner = Rule.SystemRuleLocLimitBetweenBorrowerAndCoSigner;
    /// <summary>
    /// LOC minimum draw
    /// </summary>
    public const Rule LocMinimumDraw = Rule.SystemRuleLocMinimumDraw;
    /// <summary>
    /// LOC minimum payment due amount
    /// </summary>
    public const Rule LocMinimumPaymentDueAmount = Rule.SystemRuleLocMinimumPaymentDueAmount;
    /// <summary>
    /// LOC monthly principal reduction percentage
    /// </summary>
    public const Rule LocMonthlyPrincipalReductionPercentage = Rule.SystemRuleLocMonthlyPrincipalReductionPercentage;
    /// <summary>
    /// LOC statement extract for inactive stores
    /// </summary>
    public const Rule LocStmtExtForInactiveStores = Rule.SystemRuleLocStmtExtForInactiveStores;
    /// <summary>
    /// Mark appointment not kept days
    /// </summary>
    public const Rule MarkAppointmentNotKeptDays = Rule.SystemRuleMarkAppointmentNotKeptDays;
    /// <summary>
    /// Mark appointments not kept when collected
    /// </summary>
    public const Rule MarkAppointmentsNotKeptWhenCollected = Rule.SystemRuleMarkAppointmentsNotKeptWhenCollected;
    /// <summary>
    /// Maximum credit percentage after first loan
    /// </summary>
    public const Rule MaxCreditPrecentageAfterFirstLoan = Rule.SystemRuleMaxCreditPrecentageAfterFirstLoan;
    /// <summary>
    /// Maximum credit percentage for first loan
    /// </summary>
    public const Rule MaxCreditPrecentageForFirstLoan = Rule.SystemRuleMaxCreditPrecentageForFirstLoan;
    /// <summary>
    /// Maximum amount of petty cash transaction
    /// </summary>
    public const Rule MaximumAmountOfPettyCashTransaction = Rule.SystemRuleMaximumAmountOfPettyCashTransaction;
    /// <summary>
    /// Maximum concurrent loans
    /// </summary>
    public const Rule MaximumConcurrentLoans = Rule.SystemRuleMaximumConcurrentLoans;
    /// <summary>
    /// Maximum number of predictive ACH attempts
    /// </summary>
    public const Rule MaximumNumberOfPredictiveAchAttempts = Rule.SystemRuleMaximumNumberOfPredictiveAchAttempts;
    /// <summary>
    /// Maximum installment payment amount by income percentage
    /// </summary>
    public const Rule MaxInstallmentPmtAmtByIncomePercentage = Rule.SystemRuleMaxInstallmentPmtAmtByIncomePercentage;
    /// <summary>
    /// Maximum number of outstanding installment loans
    /// </summary>
    public const Rule MaxNumberOutstandingInst = Rule.SystemRuleMaxNumberOutstandingInst;
    /// <summary>
    /// Maximum number of outstanding LOC loans
    /// </summary>
    public const Rule MaxNumberOutstandingLoc = Rule.SystemRuleMaxNumberOutstandingLoc;
    /// <summary>
    /// MicroBilt cache age
    /// </summary>
    public const Rule MicroBiltCacheAge = Rule.SystemRuleMicroBiltCacheAge;
    /// <summary>
    /// MicroBilt company notification type
    /// </summary>
    public const Rule MicrobiltCompanyNotificationType = Rule.SystemRuleMicrobiltCompanyNotificationType;
    /// <summary>
    /// MicroBilt consumer notification type
    /// </summary>
    public const Rule MicrobiltConsumerNotificationType = Rule.SystemRuleMicrobiltConsumerNotificationType;
    /// <summary>
    /// MicroBilt IBV cache days
    /// </summary>
    public const Rule MicrobiltIbvCacheDays = Rule.SystemRuleMicrobiltIbvCacheDays;
    /// <summary>
    /// MLA/OFAC manual check
    /// </summary>
    public const Rule MlaOfacManualCheck = Rule.SystemRuleMlaOfacManualCheck;
    /// <summary>
    /// MLA provider
    /// </summary>
    public const Rule MLAProvider = Rule.SystemRuleMLAProvider;
    /// <summary>
    /// Mobile API - prevent multiple accounts per profile
    /// </summary>
    public const Rule MobileAPIPreventMultipleAccountsPerProfile = Rule.SystemRuleMobileAPIPreventMultipleAccountsPerProfile;
    /// <summary>
    /// Mobile API - prevent multiple profiles per account
    /// </summary>
    public const Rule MobileAPIPreventMultipleProfilesPerAccount = Rule.SystemRuleMobileAPIPreventMultipleProfilesPerAccount;
    /// <summary>
    /// Move loan to central collections with bankruptcy
    /// </summary>
    public const Rule MoveLoanToCentralCollectionsWithBankruptcy = Rule.SystemRuleMoveLoanToCentralCollectionsWithBankruptcy;
    /// <summary>
    /// NCP import - apply credit services rebate
    /// </summary>
    public const Rule NcpImportApplyCreditServicesRebate = Rule.SystemRuleNcpImportApplyCreditServicesRebate;
    /// <summary>
    /// NCP import - apply late fee amount
    /// </summary>
    public const Rule NcpImportApplyLateFeeAmount = Rule.SystemRuleNcpImportApplyLateFeeAmount;
    /// <summary>
    /// NCP import - default loan after eg
    /// </summary>
    public const Rule NcpImportDefaultLoanAfterEg = Rule.SystemRuleNcpImportDefaultLoanAfterEg;
    /// <summary>
    /// NCP import ILP loan model mapping override
    /// </summary>
    public const Rule NCPImportILPLoanModelMappingOverride = Rule.SystemRuleNCPImportILPLoanModelMappingOverride;
    /// <summary>
    /// NCP import PDL loan model mapping override
    /// </summary>
    public const Rule NCPImportPDLLoanModelMappingOverride = Rule.SystemRuleNCPImportPDLLoanModelMappingOverride;
    /// <summary>
    /// NCP import - send loan to central collections
    /// </summary>
    public const Rule NcpImportSendLoanToCentralCollections = Rule.SystemRuleNcpImportSendLoanToCentralCollections;
    /// <summary>
    /// NCP import TLP loan model mapping override
    /// </summary>
    public const Rule NCPImportTLPLoanModelMappingOverride = Rule.SystemRuleNCPImportTLPLoanModelMappingOverride;
    /// <summary>
    /// Notify on days late
    /// </summary>
    public const Rule NotifyOnDaysLate = Rule.SystemRuleNotifyOnDaysLate;
    /// <summary>
    /// Notify on days late message
    /// </summary>
    public const Rule NotifyOnDaysLateMessage = Rule.SystemRuleNotifyOnDaysLateMessage;
    /// <summary>
    /// Notify on promise to pay
    /// </summary>
    public const Rule NotifyOnPromiseToPay = Rule.SystemRuleNotifyOnPromiseToPay;
    /// <summary>
    /// Notify on promise to pay message
    /// </summary>
    public const Rule NotifyOnPromiseToPayMessage = Rule.SystemRuleNotifyOnPromiseToPayMessage;
    /// <summary>
    /// Notify on vehicle value
    /// </summary>
    public const Rule NotifyOnVehicleValue = Rule.SystemRuleNotifyOnVehicleValue;
    /// <summary>
    /// Notify on vehicle value message
    /// </summary>
    public const Rule NotifyOnVehicleValueMessage = Rule.SystemRuleNotifyOnVehicleValueMessage;
    /// <summary>
    /// Number of days late for active default
    /// </summary>
    public const Rule NumberOfDaysLateForActiveDefault = Rule.SystemRuleNumberOfDaysLateForActiveDefault;
    /// <summary>
    /// OERP triggering delay days
    /// </summary>
    public const Rule OERPTriggeringDelayDays = Rule.SystemRuleOERPTriggeringDelayDays;
    /// <summary>
    /// OERP triggering transaction type
    /// </summary>
    public const Rule OERPTriggeringTransactionType = Rule.SystemRuleOERPTriggeringTransactionType;
    /// <summary>
    /// OFAC exclude birth date
    /// </summary>
    public const Rule OfacExcludeBirthDate = Rule.SystemRuleOfacExcludeBirthDate;
    /// <summary>
    /// OFAC minimum score
    /// </summary>
    public const Rule OfacMinimumScore = Rule.SystemRuleOfacMinimumScore;
    /// <summary>
    /// Only allow cashier to void same store transactions
    /// </summary>
    public const Rule OnlyAllowCashierVoidSameStoreTrans = Rule.SystemRuleOnlyAllowCashierVoidSameStoreTrans;
    /// <summary>
    /// Only allow loan origination on same VIN at same store
    /// </summary>
    public const Rule OnlyAllowLoanOriginationOnSameVINAtSameStore = Rule.SystemRuleOnlyAllowLoanOriginationOnSameVINAtSameStore;
    /// <summary>
    /// Only allow mobile refinance with active store loan models
    /// </summary>
    public const Rule OnlyAllowMobileRefinanceWithActiveStoreLoanModels = Rule.SystemRuleOnlyAllowMobileRefinanceWithActiveStoreLoanModels;
    /// <summary>
    /// Only allow refinance on loans in open status
    /// </summary>
    public const Rule OnlyAllowRefiOnLoansInOpenStatus = Rule.SystemRuleOnlyAllowRefiOnLoansInOpenStatus;
    /// <summary>
    /// Only allow transactions at originating store
    /// </summary>
    public const Rule OnlyAllowTransAtOrigStore = Rule.SystemRuleOnlyAllowTransAtOrigStore;
    /// <summary>
    /// Only apply amounts paid to original principal and fees to payment schedule
    /// </summary>
    public const Rule OnlyApplyAmountsPaidToOriginalPrincipalAndFeesToPaymentSchedule = Rule.SystemRuleOnlyApplyAmountsPaidToOriginalPrincipalAndFeesToPaymentSchedule;
    /// <summary>
    /// Only issue referral once per customer
    /// </summary>
    public const Rule OnlyIssueReferralOncePerCustomer = Rule.SystemRuleOnlyIssueReferralOncePerCustomer;
    /// <summary>
    /// Only legal user can change legal status
    /// </summary>
    public const Rule OnlyLegalUserCanChangeLegalStatus = Rule.SystemRuleOnlyLegalUserCanChangeLegalStatus;
    /// <summary>
    /// Only rescind in transacting store
    /// </summary>
    public const Rule OnlyRescindInTransactingStore = Rule.SystemRuleOnlyRescindInTransactingStore;
    /// <summary>
    /// Override fees can exceed maximum
    /// </summary>
    public const Rule OverrideFessCanExceedMax = Rule.SystemRuleOverrideFessCanExceedMax;
    /// <summary>
    /// Pause auto payment attempt for X days after 2nd decline
    /// </summary>
    public const Rule PauseAutoPaymentAttemptForXDaysAfter2ndDecline = Rule.SystemRulePauseAutoPaymentAttemptForXDaysAfter2ndDecline;
    /// <summary>
    /// Persist legal status during refinance
    /// </summary>
    public const Rule PersistLegalStatusDuringRefi = Rule.SystemRulePersistLegalStatusDuringRefi;
    /// <summary>
    /// Pre-computed to interest bearing days late
    /// </summary>
    public const Rule PreCompToIBDaysLate = Rule.SystemRulePreCompToIBDaysLate;
    /// <summary>
    /// Preferred credit card processor
    /// </summary>
    public const Rule PreferredCreditCardProcessor = Rule.SystemRulePreferredCreditCardProcessor;
    /// <summary>
    /// Preferred funding credit card processor
    /// </summary>
    public const Rule PreferredFundingCreditCardProcessor = Rule.SystemRulePreferredFundingCreditCardProcessor;
    /// <summary>
    /// Preferred indirect auto lending provider
    /// </summary>
    public const Rule PreferredIndirectAutoLendingProvider = Rule.SystemRulePreferredIndirectAutoLendingProvider;
    /// <summary>
    /// Preferred signature device
    /// </summary>
    public const Rule PreferredSignatureDevice = Rule.SystemRulePreferredSignatureDevice;
    /// <summary>
    /// Preserve rate during refinance
    /// </summary>
    public const Rule PreserveRateDuringRefi = Rule.SystemRulePreserveRateDuringRefi;
    /// <summary>
    /// Preserve rate regardless of loan amount
    /// </summary>
    public const Rule PreserveRateRegardlessOfLoanAmount = Rule.SystemRulePreserveRateRegardlessOfLoanAmount;
    /// <summary>
    /// Prevent APR changes during credit line adjustment
    /// </summary>
    public const Rule PreventAprChangesDuringCreditLineAdjustment = Rule.SystemRulePreventAprChangesDuringCreditLineAdjustment;
    /// <summary>
    /// Prevent automatic change of a customer status from bankrupt
    /// </summary>
    public const Rule PreventAutomaticChangeOfACustomerSatusFromBankrupt = Rule.SystemRulePreventAutomaticChangeOfACustomerSatusFromBankrupt;
    /// <summary>
    /// Prevent consolidated refinances
    /// </summary>
    public const Rule PreventConsolidatedRefinances = Rule.SystemRulePreventConsolidatedRefinances;
    /// <summary>
    /// Prevent court fee late days
    /// </summary>
    public const Rule PreventCourtFeeLateDays = Rule.SystemRulePreventCourtFeeLateDays;
    /// <summary>
    /// Prevent last minute autopay reschedule
    /// </summary>
    public const Rule PreventLastMinuteAutopayReschedule = Rule.SystemRulePreventLastMinuteAutopayReschedule;
    /// <summary>
    /// Prevent loans subsequent to LOC on same VIN
    /// </summary>
    public const Rule PreventLoansSubsequentToLOCOnSameVin = Rule.SystemRulePreventLoansSubsequentToLOCOnSameVin;
    /// <summary>
    /// Prevent LOC draw for legal status customer
    /// </summary>
    public const Rule PreventLOCDrawForLegalStatusCustomer = Rule.SystemRulePreventLOCDrawForLegalStatusCustomer;
    /// <summary>
    /// Prevent new loan if prior ACH return closed invalid
    /// </summary>
    public const Rule PreventNewLoanIfPriorACHReturnClosedInvalid = Rule.SystemRulePreventNewLoanIfPriorACHReturnClosedInvalid;
    /// <summary>
    /// Prevent portal repo payments
    /// </summary>
    public const Rule PreventPortalRepoPayments = Rule.SystemRulePreventPortalRepoPayments;
    /// <summary>
    /// Prevent predictive ACH on items in central collections
    /// </summary>
    public const Rule PreventPredictiveAchOnItemsInCentralCollections = Rule.SystemRulePreventPredictiveAchOnItemsInCentralCollections;
    /// <summary>
    /// Print cash withdrawal receipt
    /// </summary>
    public const Rule PrintCashWithdrawlReceipt = Rule.SystemRulePrintCashWithdrawlReceipt;
    /// <summary>
    /// Prompt email at time of set for repo
    /// </summary>
    public const Rule PromptEmailAtTimeOfSetForRepo = Rule.SystemRulePromptEmailAtTimeOfSetForRepo;
    /// <summary>
    /// Rebate unearned fees at bankruptcy prior to charge off
    /// </summary>
    public const Rule RebateUnearnedFeesAtBankruptcyPriorToChargeOff = Rule.SystemRuleRebateUnearnedFeesAtBankruptcyPriorToChargeOff;
    /// <summary>
    /// Rebate unearned fees on repo
    /// </summary>
    public const Rule RebateUnearnedFeesOnRepo = Rule.SystemRuleRebateUnearnedFeesOnRepo;
    /// <summary>
    /// Refinance action button label
    /// </summary>
    public const Rule RefinanceActionButtonLabel = Rule.SystemRuleRefinanceActionButtonLabel;
    /// <summary>
    /// Refinance minimum added principal amount
    /// </summary>
    public const Rule RefinanceMinimumAddedPrincipalAmount = Rule.SystemRuleRefinanceMinimumAddedPrincipalAmount;
    /// <summary>
    /// Refinances with added principal from ACV only
    /// </summary>
    public const Rule RefisWithAddedPrinFromACVonly = Rule.SystemRuleRefisWithAddedPrinFromACVonly;
    /// <summary>
    /// Remind drawer close every X hours
    /// </summary>
    public const Rule RemindDrawerCloseXhours = Rule.SystemRuleRemindDrawerCloseXhours;
    /// <summary>
    /// Remind vault count every X hours
    /// </summary>
    public const Rule RemindVaultCountXhours = Rule.SystemRuleRemindVaultCountXhours;
    /// <summary>
    /// Remove from central collections when brought current
    /// </summary>
    public const Rule RemoveFromCCWhenBroughtCurrent = Rule.SystemRuleRemoveFromCCWhenBroughtCurrent;
    /// <summary>
    /// Remove live checks from action items queue X days after loan origination
    /// </summary>
    public const Rule RemoveLiveChecksFromActionItemsQueueXDaysAfterLoanOrigination = Rule.SystemRuleRemoveLiveChecksFromActionItemsQueueXDaysAfterLoanOrigination;
    /// <summary>
    /// Remove miscellaneous fee from add fee options
    /// </summary>
    public const Rule RemoveMiscFeeFromAddFeeOptions = Rule.SystemRuleRemoveMiscFeeFromAddFeeOptions;
    /// <summary>
    /// Require active military confirmation
    /// </summary>
    public const Rule RequireActiveMilitaryConfirmation = Rule.SystemRuleRequireActiveMilitaryConfirmation;
    /// <summary>
    /// Require admin to void corporate user payment
    /// </summary>
    public const Rule RequireAdminToVoidCorpUserPayment = Rule.SystemRuleRequireAdminToVoidCorpUserPayment;
    /// <summary>
    /// Require customer ownership for underwriting
    /// </summary>
    public const Rule RequireCustomerOwnershipforUnderwriting = Rule.SystemRuleRequireCustomerOwnershipforUnderwriting;
    /// <summary>
    /// Require customer photo
    /// </summary>
    public const Rule RequireCustomerPhoto = Rule.SystemRuleRequireCustomerPhoto;
    /// <summary>
    /// Require deceased status confirmation
    /// </summary>
    public const Rule RequireDeceasedStatusConfirmation = Rule.SystemRuleRequireDeceasedStatusConfirmation;
    /// <summary>
    /// Required number of customer references
    /// </summary>
    public const Rule RequiredNumCustReferences = Rule.SystemRuleRequiredNumCustReferences;
    /// <summary>
    /// Require users of customer portal to create password
    /// </summary>
    public const Rule RequireUsersOfCustomerPortalToCreatePassword = Rule.SystemRuleRequireUsersOfCustomerPortalToCreatePassword;
    /// <summary>
    /// Require withdraw check number
    /// </summary>
    public const Rule RequireWithdrawCheckNumber = Rule.SystemRuleRequireWithdrawCheckNumber;
    /// <summary>
    /// Reset customer status when removed from central collections
    /// </summary>
    public const Rule ResetCustomerStatusWhenRemoveCC = Rule.SystemRuleResetCustomerStatusWhenRemoveCC;
    /// <summary>
    /// Restrict refinance to same loan model
    /// </summary>
    public const Rule RestrictRefiToSameLoanModel = Rule.SystemRuleRestrictRefiToSameLoanModel;
    /// <summary>
    /// Right to cure on legal status
    /// </summary>
    public const Rule RighttoCureonLegalStatus = Rule.SystemRuleRighttoCureonLegalStatus;
    /// <summary>
    /// Right to cure repossession hold period
    /// </summary>
    public const Rule RightToCureRepossessionHoldPeriod = Rule.SystemRuleRightToCureRepossessionHoldPeriod;
    /// <summary>
    /// Round down pay periods per month
    /// </summary>
    public const Rule RoundDownPayPeriodsPerMonth = Rule.SystemRuleRoundDownPayPeriodsPerMonth;
    /// <summary>
    /// Run schedule ACH payments job on loan due date for loans enrolled in automatic payments
    /// </summary>
    public const Rule RunScheduleACHPaymentsJobOnLoanDueDateForLoansEnrolledInAutomaticPayments = Rule.SystemRuleRunScheduleACHPaymentsJobOnLoanDueDateForLoansEnrolledInAutomaticPayments;
    /// <summary>
    /// Send PreNote at loan origination
    /// </summary>
    public const Rule SendPreNoteAtLoanOrigination = Rule.SystemRuleSendPreNoteAtLoanOrigination;
    /// <summary>
    /// Send PreNote X days prior to loan due date
    /// </summary>
    public const Rule SendPreNoteXDaysPriortoLoanDueDate = Rule.SystemRuleSendPreNoteXDaysPriortoLoanDueDate;
    /// <summary>
    /// Send Veritec eligible principal to decision engine
    /// </summary>
    public const Rule SendVeritecEligiblePrincipalToDecisionEngine = Rule.SystemRuleSendVeritecEligiblePrincipalToDecisionEngine;
    /// <summary>
    /// Show automatic payment configuration
    /// </summary>
    public const Rule ShowAutomaticPaymentConfiguration = Rule.SystemRuleShowAutomaticPaymentConfiguration;
    /// <summary>
    /// Show central collection loans on store home screen
    /// </summary>
    public const Rule ShowCentralCollectionLoansOnStoreHomescreen = Rule.SystemRuleShowCentralCollectionLoansOnStoreHomescreen;
    /// <summary>
    /// Show collections disposition in loan details
    /// </summary>
    public const Rule ShowCollectionsDispoInLoanDetails = Rule.SystemRuleShowCollectionsDispoInLoanDetails;
    /// <summary>
    /// Show pay to selector for cash disbursement
    /// </summary>
    public const Rule ShowPayToSelectorForCashDisbursement = Rule.SystemRuleShowPayToSelectorForCashDisbursement;
    /// <summary>
    /// Show refinance eligibility in customer portal
    /// </summary>
    public const Rule ShowRefinanceEligibilityInCp = Rule.SystemRuleShowRefinanceEligibilityInCp;
    /// <summary>
    /// Show warning if sale threshold is reached
    /// </summary>
    public const Rule ShowWarningIfSaleThresholdIsReached = Rule.SystemRuleShowWarningIfSaleThresholdIsReached;
    /// <summary>
    /// Split tender - allowed payment methods
    /// </summary>
    public const Rule SplitTenderAllowedPaymentMethods = Rule.SystemRuleSplitTenderAllowedPaymentMethods;
    /// <summary>
    /// Split tender - enable on loan payment web UI
    /// </summary>
    public const Rule SplitTenderEnableOnLoanPaymentWebUI = Rule.SystemRuleSplitTenderEnableOnLoanPaymentWebUI;
    /// <summary>
    /// Split tender - enable on refinance payment web UI
    /// </summary>
    public const Rule SplitTenderEnableOnRefiPaymentWebUI = Rule.SystemRuleSplitTenderEnableOnRefiPaymentWebUI;
    /// <summary>
    /// Split tender - maximum allowed bank card
    /// </summary>
    public const Rule SplitTenderMaxAllowedBankCard = Rule.SystemRuleSplitTenderMaxAllowedBankCard;
    /// <summary>
    /// Split tender - maximum allowed card auto
    /// </summary>
    public const Rule SplitTenderMaxAllowedCardAuto = Rule.SystemRuleSplitTenderMaxAllowedCardAuto;
    /// <summary>
    /// Split tender - maximum allowed cashier's check
    /// </summary>
    public const Rule SplitTenderMaxAllowedCashiersCheck = Rule.SystemRuleSplitTenderMaxAllowedCashiersCheck;
    /// <summary>
    /// Split tender - maximum allowed collections check
    /// </summary>
    public const Rule SplitTenderMaxAllowedCollectionsCheck = Rule.SystemRuleSplitTenderMaxAllowedCollectionsCheck;
    /// <summary>
    /// Split tender - maximum allowed manual credit card
    /// </summary>
    public const Rule SplitTenderMaxAllowedCreditCardManual = Rule.SystemRuleSplitTenderMaxAllowedCreditCardManual;
    /// <summary>
    /// Split tender - maximum allowed insurance check
    /// </summary>
    public const Rule SplitTenderMaxAllowedInsurancecheck = Rule.SystemRuleSplitTenderMaxAllowedInsurancecheck;
    /// <summary>
    /// Split tender - maximum allowed manual ACH
    /// </summary>
    public const Rule SplitTenderMaxAllowedManualACH = Rule.SystemRuleSplitTenderMaxAllowedManualACH;
    /// <summary>
    /// Split tender - maximum allowed money order
    /// </summary>
    public const Rule SplitTenderMaxAllowedMoneyOrder = Rule.SystemRuleSplitTenderMaxAllowedMoneyOrder;
    /// <summary>
    /// Split tender - maximum allowed personal check
    /// </summary>
    public const Rule SplitTenderMaxAllowedPersonalCheck = Rule.SystemRuleSplitTenderMaxAllowedPersonalCheck;
    /// <summary>
    /// Split tender - maximum allowed posted collection
    /// </summary>
    public const Rule SplitTenderMaxAllowedPostedCollection = Rule.SystemRuleSplitTenderMaxAllowedPostedCollection;
    /// <summary>
    /// Split tender - maximum allowed trustee payment
    /// </summary>
    public const Rule SplitTenderMaxAllowedTrusteePayment = Rule.SystemRuleSplitTenderMaxAllowedTrusteePayment;
    /// <summary>
    /// Split tender - maximum allowed Western Union
    /// </summary>
    public const Rule SplitTenderMaxAllowedWesternUnion = Rule.SystemRuleSplitTenderMaxAllowedWesternUnion;
    /// <summary>
    /// Split tender - maximum total allowed tender methods
    /// </summary>
    public const Rule SplitTenderMaxTotalAllowedTenderMethods = Rule.SystemRuleSplitTenderMaxTotalAllowedTenderMethods;
    /// <summary>
    /// Suppress notice to sell during repossession
    /// </summary>
    public const Rule SurpressNoticeToSellDuringRepossession = Rule.SystemRuleSurpressNoticeToSellDuringRepossession;
    /// <summary>
    /// Suspend autopay for defaulted loans
    /// </summary>
    public const Rule SuspendAutoPayForDefaultedLoans = Rule.SystemRuleSuspendAutoPayForDefaultedLoans;
    /// <summary>
    /// ACH autopay - number of failed ACH attempts before autopay is suspended
    /// </summary>
    public const Rule SYSACHAutoPayNumberOfFailedACHAttemptsBeforeAutoPayIsSuspended = Rule.SystemRuleSYSACHAutoPayNumberOfFailedACHAttemptsBeforeAutoPayIsSuspended;
    /// <summary>
    /// Enable MLA check on LOC draws
    /// </summary>
    public const Rule SYSEnableMLACheckOnLOCDraws = Rule.SystemRuleSYSEnableMLACheckOnLOCDraws;
    /// <summary>
    /// Only send LOC statement to stop print file if customer is opted out of business email
    /// </summary>
    public const Rule SYSOnlySendLOCStatementStopPrintFileIfCustomerIsOptedOutOfBusinessEmail = Rule.SystemRuleSYSOnlySendLOCStatementStopPrintFileIfCustomerIsOptedOutOfBusinessEmail;
    /// <summary>
    /// ThinkFinance process unique ID
    /// </summary>
    public const Rule ThinkFinanceProcessUniqueId = Rule.SystemRuleThinkFinanceProcessUniqueId;
    /// <summary>
    /// ThinkFinance product unique ID
    /// </summary>
    public const Rule ThinkFinanceProductUniqueId = Rule.SystemRuleThinkFinanceProductUniqueId;
    /// <summary>
    /// TransUnion cache expiration days
    /// </summary>
    public const Rule TransUnionCacheExpirationDays = Rule.SystemRuleTransUnionCacheExpirationDays;
    /// <summary>
    /// TrustScience - display underwriting score to field users
    /// </summary>
    public const Rule TrustScienceDisplayUnderwritingScoreToFieldUsers = Rule.SystemRuleTrustScienceDisplayUnderwritingScoreToFieldUsers;
    /// <summary>
    /// TrustScience maximum credit score
    /// </summary>
    public const Rule TrustScienceMaxCreditScore = Rule.SystemRuleTrustScienceMaxCreditScore;
    /// <summary>
    /// TrustScience maximum polling wait time
    /// </summary>
    public const Rule TrustScienceMaximumPollingWaitTime = Rule.SystemRuleTrustScienceMaximumPollingWaitTime;
    /// <summary>
    /// TrustScience polling interval
    /// </summary>
    public const Rule TrustSciencePollingInterval = Rule.SystemRuleTrustSciencePollingInterval;
    /// <summary>
    /// Title loan limit between borrower and co-signer
    /// </summary>
    public const Rule TtlLimitBetweenBorrowerAndCoSigner = Rule.SystemRuleTtlLimitBetweenBorrowerAndCoSigner;
    /// <summary>
    /// Unenroll autopay on second consecutive failed payment
    /// </summary>
    public const Rule UnenrollAutopayOnSecondConsecutiveFailedPayment = Rule.SystemRuleUnenrollAutopayOnSecondConsecutiveFailedPayment;
    /// <summary>
    /// Use bankruptcy options only
    /// </summary>
    public const Rule UseBankruptcyOptionsOnly = Rule.SystemRuleUseBankruptcyOptionsOnly;
    /// <summary>
    /// Use business days instead of calendar days for ESign final expiration
    /// </summary>
    public const Rule UseBusinessDaysInsteadOfCalendarDaysForESignFinalExpiration = Rule.SystemRuleUseBusinessDaysInsteadOfCalendarDaysForESignFinalExpiration;
    /// <summary>
    /// Use check for fee disbursement
    /// </summary>
    public const Rule UseCheckForFeeDisbursement = Rule.SystemRuleUseCheckForFeeDisbursement;
    /// <summary>
    /// Use collections disposition
    /// </summary>
    public const Rule UseCollectionsDisposition = Rule.SystemRuleUseCollectionsDisposition;
    /// <summary>
    /// Use configured check on demand last check number
    /// </summary>
    public const Rule UseConfiguredCheckOnDemandLastCheckNumber = Rule.SystemRuleUseConfiguredCheckOnDemandLastCheckNumber;
    /// <summary>
    /// Use customer ACH ineligible
    /// </summary>
    public const Rule UseCustomerAchIneligible = Rule.SystemRuleUseCustomerAchIneligible;
    /// <summary>
    /// Use customer preferred time zone
    /// </summary>
    public const Rule UseCustomerPreferredTimeZone = Rule.SystemRuleUseCustomerPreferredTimeZone;
    /// <summary>
    /// Use maximum due days when unable to match pay frequency
    /// </summary>
    public const Rule UseMaxDueDaysWhenUnableToMatchPayFrequency = Rule.SystemRuleUseMaxDueDaysWhenUnableToMatchPayFrequency;
    /// <summary>
    /// Use new repo log
    /// </summary>
    public const Rule UseNewRepoLog = Rule.SystemRuleUseNewRepoLog;
    /// <summary>
    /// Use new title log
    /// </summary>
    public const Rule UseNewTitleLog = Rule.SystemRuleUseNewTitleLog;
    /// <summary>
    /// Use parent pay schedule frequency
    /// </summary>
    public const Rule UseParentPayScheduleFrequency = Rule.SystemRuleUseParentPayScheduleFrequency;
    /// <summary>
    /// Use payment schedule to forecast principal and additional fees
    /// </summary>
    public const Rule UsePaymentScheduleToForecastPrinAddFees = Rule.SystemRuleUsePaymentScheduleToForecastPrinAddFees;
    /// <summary>
    /// Use service bus
    /// </summary>
    public const Rule UseServiceBus = Rule.SystemRuleUseServiceBus;
    /// <summary>
    /// Velocity check
    /// </summary>
    public const Rule VelocityCheck = Rule.SystemRuleVelocityCheck;
    /// <summary>
    /// View loan transaction notes
    /// </summary>
    public const Rule ViewLoanTransactionNotes = Rule.SystemRuleViewLoanTransactionNotes;
    /// <summary>
    /// Void for funding method 'Other' does not affect drawer
    /// </summary>
    public const Rule VoidForFundingMethodOtherDoesNotAffectDrawer = Rule.SystemRuleVoidForFundingMethodOtherDoesNotAffectDrawer;
    /// <summary>
    /// Void for non cash funding methods skips prompt
    /// </summary>
    public const Rule VoidForNonCashFundingMethodsSkipPrompt = Rule.SystemRuleVoidForNonCashFundingMethodsSkipPrompt;
    /// <summary>
    /// Watermark loan agreement cancelled if void, withdraw or denied
    /// </summary>
    public const Rule WatermarkLoanAgreementCancelledIfVoidWithdrawDenied = Rule.SystemRuleWatermarkLoanAgreementCancelledIfVoidWithdrawDenied;
    /// <summary>
    /// Watermark loan agreement paid
    /// </summary>
    public const Rule WatermarkLoanAgreementPaid = Rule.SystemRuleWatermarkLoanAgreementPaid;
    /// <summary>
    /// Wells Fargo push to card token override
    /// </summary>
    public const Rule WellsFargoPushToCardTokenOverride = Rule.SystemRuleWellsFargoPushToCardTokenOverride;
    /// <summary>
    /// Workflow lock duration
    /// </summary>
    public const Rule WorkflowLockDuration = Rule.SystemRuleWorkflowLockDuration;
}
