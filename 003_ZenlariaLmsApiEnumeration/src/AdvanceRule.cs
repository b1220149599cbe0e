using Zenlaria.Lms.Api.Enumeration.Rules;

namespace Zenlaria.Lms.Api.Enumeration
{
    /// <summary>
    /// Groups the advance-related members of Rule under shorter names, so callers can write
    /// AdvanceRule.AutoChargeOff instead of Rule.AdvanceRuleAutoChargeOff. Every member is a const
    /// of the enum type Rule. C# copies a const's value into each assembly that uses it, so if a
    /// name is pointed at a different Rule member, every caller outside this assembly keeps the old
    /// value until it is rebuilt. Each name here refers to the Rule member whose name is
    /// "AdvanceRule" plus the same suffix, and new entries should follow that pattern so the two
    /// stay easy to match. Entries tagged [OBSOLETE] or DEPRECATED are marked only in their doc
    /// text, not with an attribute, so code that uses them still compiles with no warning. Being
    /// static, the class holds no state and cannot be instantiated.
    /// </summary>
    public static class AdvanceRule
    {
        /// <summary>
        /// Allow held payments
        /// Yes checkbox: If this checkbox is selected, the New and Extension check screens will display an AllowHeld key. If selected, a newly entered check or extension check may be designated as Held. The New and Extension check screens no longer display an AllowHeld key if this box is not checked.
        /// </summary>
        public const Rule AllowPaymentHeld = Rule.AdvanceRuleAllowPaymentHeld;

        /// <summary>
        /// Maximum amount
        /// </summary>
        public const Rule MaximumAmountNewHeld = Rule.AdvanceRuleMaximumAmountNewHeld;

        /// <summary>
        /// Minimum amount
        /// </summary>
        public const Rule MinimumAmountNewHeld = Rule.AdvanceRuleMinimumAmountNewHeld;

        /// <summary>
        /// Maximum days
        /// </summary>
        public const Rule MaximumHeldLength = Rule.AdvanceRuleMaximumHeldLength;

        /// <summary>
        /// Minimum days
        /// </summary>
        public const Rule MinimumHeldLength = Rule.AdvanceRuleMinimumHeldLength;

        /// <summary>
        /// Allow held pending ACH deposit
        /// </summary>
        public const Rule AllowHeldPendingACHDeposit = Rule.AdvanceRuleAllowHeldPendingACHDeposit;

        /// <summary>
        /// Maximum concurrent amount of held checks allowed per customer
        /// </summary>
        public const Rule MaximumConcurrentAmountHeldChecksForCmp = Rule.AdvanceRuleMaximumConcurrentAmountHeldChecksForCmp;

        /// <summary>
        /// Maximum concurrent number of outstanding held checks allowed per customer
        /// </summary>
        public const Rule MaximumConcurrentNumberHeldChecksForCmp = Rule.AdvanceRuleMaximumConcurrentNumberHeldChecksForCmp;

        /// <summary>
        /// Maximum concurrent amount of outstanding held checks allowed per store
        /// </summary>
        public const Rule MaximumConcurrentAmountHeldChecksPerStore = Rule.AdvanceRuleMaximumConcurrentAmountHeldChecksPerStore;

        /// <summary>
        /// Maximum concurrent number of outstanding held checks allowed per store
        /// </summary>
        public const Rule MaximumConcurrentNumberHeldChecksPerStore = Rule.AdvanceRuleMaximumConcurrentNumberHeldChecksPerStore;

        /// <summary>
        /// Search outstanding advances by routing and account number
        /// </summary>
        public const Rule SearchOutstandingRoutingAndAccountNum = Rule.AdvanceRuleSearchOutstandingRoutingAndAccountNum;

        /// <summary>
        /// [OBSOLETE] Minimum customer age
        /// </summary>
        public const Rule MinimumCustomerAge = Rule.AdvanceRuleMinimumCustomerAge;

        /// <summary>
        /// Allow held checks when there is a returned checks balance
        /// </summary>
        public const Rule AllowHeldWithReturnedBalance = Rule.AdvanceRuleAllowHeldWithReturnedBalance;

        /// <summary>
        /// Allow held checks when there is a late held checks balance
        /// </summary>
        public const Rule AllowHeldWithLateHeld = Rule.AdvanceRuleAllowHeldWithLateHeld;

        /// <summary>
        /// Maximum number of held checks allowed per customer bank account
        /// </summary>
        public const Rule MaximumHeldChecksPerBankAccount = Rule.AdvanceRuleMaximumHeldChecksPerBankAccount;

        /// <summary>
        /// Print a receipt when a check has been deposited
        /// </summary>
        public const Rule PrintReceiptForDepositedChecks = Rule.AdvanceRulePrintReceiptForDepositedChecks;

        /// <summary>
        /// Use the check's fee in the Maximum Amount calculation for the customer
        /// </summary>
        public const Rule IncludeFeeInMaxLoanCalculationForCustomer = Rule.AdvanceRuleIncludeFeeInMaxLoanCalculationForCustomer;

        /// <summary>
        /// Allow user to roll over held checks
        /// </summary>
        public const Rule AllowRolloverHeld = Rule.AdvanceRuleAllowRolloverHeld;

        /// <summary>
        /// [OBSOLETE] Maximum number of rollovers
        /// </summary>
        public const Rule MaximumNumberofRollovers = Rule.AdvanceRuleMaximumNumberofRollovers;

        /// <summary>
        /// Allow coupon for New Advance
        /// </summary>
        public const Rule AllowCouponNewAdvance = Rule.AdvanceRuleAllowCouponNewAdvance;

        /// <summary>
        /// Maximum number of times a customer can have their bank return an ACH
        /// </summary>
        public const Rule MaximumNumberACHReturns = Rule.AdvanceRuleMaximumNumberACHReturns;

        /// <summary>
        /// If customer is on a payment plan, new loans can double the Maximum number of ACH Returns above allowed
        /// </summary>
        public const Rule ACHAllowDoubleMaxAchReturnsWhenOnPaymentPlan = Rule.AdvanceRuleACHAllowDoubleMaxAchReturnsWhenOnPaymentPlan;

        /// <summary>
        /// Enable Auto ACH basedon AutoACH flag on the ACH AUTO phone number group.
        /// </summary>
        public const Rule ACHEnableAutoAch = Rule.AdvanceRuleACHEnableAutoAch;

        /// <summary>
        /// Allow ACH's to process for deposits
        /// </summary>
        public const Rule ACHAllowAchDeposits = Rule.AdvanceRuleACHAllowAchDeposits;

        /// <summary>
        /// Allow the customer to change bank acct information while on a payment plan when the ACH return reason = NSF of CUEC
        /// </summary>
        public const Rule ACHAllowChangeBankAccountOnPmtPlan = Rule.AdvanceRuleACHAllowChangeBankAccountOnPmtPlan;

        /// <summary>
        /// [OBSOLETE] Maximum number of NSF Charges per customer
        /// </summary>
        public const Rule MaximumNumberNSFCharges = Rule.AdvanceRuleMaximumNumberNSFCharges;

        /// <summary>
        /// Include outstanding loans in the customer's Maximum Amount calculation
        /// </summary>
        public const Rule IncludeOutstandingAmountsCustomerMaxLoan = Rule.AdvanceRuleIncludeOutstandingAmountsCustomerMaxLoan;

        /// <summary>
        /// Always use the check's Face Value when posted to security
        /// </summary>
        public const Rule AlwaysDepositFaceValue = Rule.AdvanceRuleAlwaysDepositFaceValue;

        /// <summary>
        /// Allow the user to manually enter the contract date
        /// </summary>
        public const Rule AllowManualContractDate = Rule.AdvanceRuleAllowManualContractDate;

        /// <summary>
        /// [OBSOLETE:not used] Allow partial payment on first time ACH
        /// </summary>
        public const Rule AllowPartialFirstTimeACH = Rule.AdvanceRuleAllowPartialFirstTimeACH;

        /// <summary>
        /// Allow a customer to deposit a check before the due date of the loan. Will deposit the check on the Deposit Date or the next valid business date
        /// </summary>
        public const Rule AllowDepositOfCheckBeforeDueDate = Rule.AdvanceRuleAllowDepositOfCheckBeforeDueDate;

        /// <summary>
        /// [OBSOLETE] Allow new checks to be held when a customer status is Bad? This rule determines whether Held checks are allowed to be created when the customer is in bad standing.
        /// </summary>
        public const Rule AllowNewHeldIfCustomerStatusIsBad = Rule.AdvanceRuleAllowNewHeldIfCustomerStatusIsBad;

        /// <summary>
        /// [OBSOLETE] Renew loans from Due Date?
        /// </summary>
        public const Rule RenewLoanFromDueDate = Rule.AdvanceRuleRenewLoanFromDueDate;

        /// <summary>
        /// Discount Early Buyback by daily rate?
        /// </summary>
        public const Rule DiscountEarlyBuybackDailyRate = Rule.AdvanceRuleDiscountEarlyBuybackDailyRate;

        /// <summary>
        /// Discount Early Payments by daily rate?
        /// </summary>
        public const Rule DiscountEarlyPmtsDailyRate = Rule.AdvanceRuleDiscountEarlyPmtsDailyRate;

        /// <summary>
        /// Discount Early Rollover by daily rate?
        /// </summary>
        public const Rule DiscountEarlyRolloverDailyRate = Rule.AdvanceRuleDiscountEarlyRolloverDailyRate;

        /// <summary>
        /// [OBSOLETE] Allow manual ACH NP entry?
        /// </summary>
        public const Rule AllowManualACHNPEntry = Rule.AdvanceRuleAllowManualACHNPEntry;

        /// <summary>
        /// [OBSOLETE] Allow duplicate Check Number DURING Rollover?
        /// </summary>
        public const Rule AllowDuplicateCheckNumDuringRollover = Rule.AdvanceRuleAllowDuplicateCheckNumDuringRollover;

        /// <summary>
        /// [OBSOLETE] Payment Plan Number of Payments
        /// </summary>
        public const Rule PmtPlanNumberOfPmts = Rule.AdvanceRulePmtPlanNumberOfPmts;

        /// <summary>
        /// [OBSOLETE] ETL Payment Plan Number of Payments
        /// </summary>
        public const Rule PmtPlanEtlNumberOfPmts = Rule.AdvanceRulePmtPlanEtlNumberOfPmts;

        /// <summary>
        /// Payment Plan Cooling Off Period
        /// </summary>
        public const Rule PmtPlanCoolingOffPeriod = Rule.AdvanceRulePmtPlanCoolingOffPeriod;

        /// <summary>
        /// Payment plan Number of Loans Before Offered
        /// </summary>
        public const Rule PmtPlanNumberOfLoansBeforeOffered = Rule.AdvanceRulePmtPlanNumberOfLoansBeforeOffered;

        /// <summary>
        /// [OBSOLETE] Payment Plan Default Fee Pct
        /// </summary>
        public const Rule PmtPlanDefaultFeePct = Rule.AdvanceRulePmtPlanDefaultFeePct;

        /// <summary>
        /// Payment Plan Maximum Fee
        /// </summary>
        public const Rule PmtPlanMaximumFee = Rule.AdvanceRulePmtPlanMaximumFee;

        /// <summary>
        /// [OBSOLETE] Payment Plan - Maximum Term
        /// </summary>
        public const Rule PmtPlanMaximumTerm = Rule.AdvanceRulePmtPlanMaximumTerm;

        /// <summary>
        /// Payment Plan - Allow if Late
        /// </summary>
        public const Rule PmtPlanAllowIfLate = Rule.AdvanceRulePmtPlanAllowIfLate;

        /// <summary>
        /// Payment Plan - Fee Cap
        /// </summary>
        public const Rule PmtPlanFeeCap = Rule.AdvanceRulePmtPlanFeeCap;

        /// <summary>
        /// Payment Plan - Fee Percentage after Fee Cap is Reached
        /// </summary>
        public const Rule PmtPlanFeePctAfterCap = Rule.AdvanceRulePmtPlanFeePctAfterCap;

        /// <summary>
        /// Payment Plan - Use terms from payment frequency?
        /// </summary>
        public const Rule PmtPlanUseTermsFromPayFreq = Rule.AdvanceRulePmtPlanUseTermsFromPayFreq;

        /// <summary>
        /// Payment Plan - Payments Due on Paydates?
        /// </summary>
        public const Rule PmtPlanPmtsDueOnPayDates = Rule.AdvanceRulePmtPlanPmtsDueOnPayDates;

        /// <summary>
        /// Payment Plan - Include Fee in Payment Schedule?
        /// </summary>
        public const Rule PmtPlanIncludeFeeInPmtSched = Rule.AdvanceRulePmtPlanIncludeFeeInPmtSched;

        /// <summary>
        /// Payment Plan - Ask for New Check Info during Pmt Plan Payment?
        /// </summary>
        public const Rule PmtPlanAskForNewCheckInfoDuringPayment = Rule.AdvanceRulePmtPlanAskForNewCheckInfoDuringPayment;

        /// <summary>
        /// Payment Plan - Require the check to be scanned during Pmt Plan Payment?
        /// </summary>
        public const Rule PmtPlanRequireCheckScanDuringPayment = Rule.AdvanceRulePmtPlanRequireCheckScanDuringPayment;

        /// <summary>
        /// [OBSOLETE] Payment Plan Annual Limit
        /// </summary>
        public const Rule PmtPlanLimitPerYear = Rule.AdvanceRulePmtPlanLimitPerYear;

        /// <summary>
        /// [OBSOLETE] Payment Plan Return SubType Record to Use for Held
        /// </summary>
        public const Rule PmtPlanRPPHeldSubTypeId = Rule.AdvanceRulePmtPlanRPPHeldSubTypeId;

        /// <summary>
        /// [OBSOLETE] Payment Plan Return SubType Record to Use for Returned
        /// </summary>
        public const Rule PmtPlanRPPRtnSubTypeId = Rule.AdvanceRulePmtPlanRPPRtnSubTypeId;

        /// <summary>
        /// Consecutive Loan Days
        /// </summary>
        public const Rule ConsecutiveLoanDays = Rule.AdvanceRuleConsecutiveLoanDays;

        /// <summary>
        /// [OBSOLETE] Allow duplicate check numbers
        /// </summary>
        public const Rule ForceClearWhenDeposited = Rule.AdvanceRuleForceClearWhenDeposited;

        /// <summary>
        /// Enable VeriTec State Database Checking
        /// </summary>
        public const Rule EnableVeriTecStateDb = Rule.AdvanceRuleEnableVeriTecStateDb;

        /// <summary>
        /// Enable Veritec SSN Validation Logic
        /// </summary>
        public const Rule EnableVeritecSSNValidation = Rule.AdvanceRuleEnableVeritecSSNValidation;

        /// <summary>
        /// VeriTec Close and Veritec Result of this code will Auto Close
        /// </summary>
        public const Rule VeritecCloseWhenDeposited = Rule.AdvanceRuleVeritecCloseWhenDeposited;

        /// <summary>
        /// Veritec - Enable automatic Auto-Close of HOLD Veritec Responses
        /// </summary>
        public const Rule VeritecEnableAutomaticAutoCloseHOld = Rule.AdvanceRuleVeritecEnableAutomaticAutoCloseHOld;

        /// <summary>
        /// Veritec - Auto Extend Due Date?
        /// </summary>
        public const Rule VeritecAutoExtendDueDate = Rule.AdvanceRuleVeritecAutoExtendDueDate;

        /// <summary>
        /// Allow New Held if Deposit Hold - User ability to create new Held later advances when in deposit hold.
        /// </summary>
        public const Rule AllowNewHeldIfDepositHold = Rule.AdvanceRuleAllowNewHeldIfDepositHold;

        /// <summary>
        /// [OBSOLETE] Auto-Clear Days
        /// </summary>
        public const Rule AutoClearDays = Rule.AdvanceRuleAutoClearDays;

        /// <summary>
        /// [OBSOLETE] Enable Auto-Clear
        /// </summary>
        public const Rule EnableAutoClear = Rule.AdvanceRuleEnableAutoClear;

        /// <summary>
        /// [OBSOLETE] Force Payment Frequency Loan Length
        /// </summary>
        public const Rule ForcePayFreqLoanLen = Rule.AdvanceRuleForcePayFreqLoanLen;

        /// <summary>
        /// [OBSOLETE] Only allow ACH when late?
        /// </summary>
        public const Rule OnlyAllowACHWhenLate = Rule.AdvanceRuleOnlyAllowACHWhenLate;

        /// <summary>
        /// Days in APR for Fee, Finance and Document Charges
        /// </summary>
        public const Rule DaysinAPRFeeCalc = Rule.AdvanceRuleDaysinAPRFeeCalc;

        /// <summary>
        /// Days in APR for APR Calculation
        /// </summary>
        public const Rule DaysinAPRAprCalc = Rule.AdvanceRuleDaysinAPRAprCalc;

        /// <summary>
        /// Rounding of Fee, APR, Finance, and Doc Charges in App
        /// </summary>
        public const Rule DecimalRoundingFlag = Rule.AdvanceRuleDecimalRoundingFlag;

        /// <summary>
        /// HomeScreen Totals - Include SRP Late Held?
        /// </summary>
        public const Rule HSIncludeSRPLateHeld = Rule.AdvanceRuleHSIncludeSRPLateHeld;

        /// <summary>
        /// Assume Earned Fee
        /// Yes checkbox: If this checkbox is selected, the amount owed in the buy back screen and payment screen will include the fee. 
        /// No checkbox: If this checkbox is not selected, the amount owed in the buy back screen and payment screen will not include the fee. Once the loan's due date is reached, the amount owed in the buy back screen and payment screen will include the fee. 
        /// In either case, the amount owed will only include the fee if the loan is NOT on a payment plan. If maxEarned fee is selected in the customer maintenance tool, then the fee is included in the amount owed in the buy back and payment screens if the loan's accrued fee total is equal to or greater than the loan's maximum earned fee. 
        /// </summary>
        public const Rule AssumeEarnedFee = Rule.AdvanceRuleAssumeEarnedFee;

        /// <summary>
        /// Early Buyback Discount Days
        /// </summary>
        public const Rule EarlyBuybackDiscountDays = Rule.AdvanceRuleEarlyBuybackDiscountDays;

        /// <summary>
        /// Principal Reduction Percentage
        /// </summary>
        public const Rule PrincipalReductionPercentage = Rule.AdvanceRulePrincipalReductionPercentage;

        /// <summary>
        /// Principal Reduction Dollar amount
        /// </summary>
        public const Rule PrincipalReductionDlrAmt = Rule.AdvanceRulePrincipalReductionDlrAmt;

        /// <summary>
        /// Principal Reduction, % of Original?
        /// </summary>
        public const Rule PrincipalReductionFromOriginal = Rule.AdvanceRulePrincipalReductionFromOriginal;

        /// <summary>
        /// Enable Auto Charge-Off?
        /// </summary>
        public const Rule AutoChargeOff = Rule.AdvanceRuleAutoChargeOff;

        /// <summary>
        /// Include APR in Auto Charge-Off Term?
        /// </summary>
        public const Rule AutoChargeOffTerm = Rule.AdvanceRuleAutoChargeOffTerm;

        /// <summary>
        /// Auto Charge-Off from the return date?
        /// </summary>
        public const Rule AutoChargeOffFromRtnDate = Rule.AdvanceRuleAutoChargeOffFromRtnDate;

        /// <summary>
        /// Auto Charge-Off End of Month Only
        /// </summary>
        public const Rule AutoChargeOffEndOfMonthOnly = Rule.AdvanceRuleAutoChargeOffEndOfMonthOnly;

        /// <summary>
        /// Include APR in Auto Charge-Off?
        /// </summary>
        public const Rule AutoChargeOffTermFlag = Rule.AdvanceRuleAutoChargeOffTermFlag;

        /// <summary>
        /// Flag Central Collections
        /// </summary>
        public const Rule AutoChargeOffFlagCentralCollections = Rule.AdvanceRuleAutoChargeOffFlagCentralCollections;

        /// <summary>
        /// Auto Charge off from Default Date
        /// </summary>
        public const Rule AutoChargeOffFromDefDate = Rule.AdvanceRuleAutoChargeOffFromDefDate;

        /// <summary>
        /// Auto Charge-Off on days from Last Payment
        /// </summary>
        public const Rule AutoChargeOffFromLastPayment = Rule.AdvanceRuleAutoChargeOffFromLastPayment;

        /// <summary>
        /// Require Front/Back Check Scans Before Processing Check for Advance?
        /// </summary>
        public const Rule RequireCheckScanBeforeProcessingLoan = Rule.AdvanceRuleRequireCheckScanBeforeProcessingLoan;

        /// <summary>
        /// Require Government ID Scans (ID Front and ID Back) Before Processing Check for Advance?
        /// </summary>
        public const Rule RequireIdScanBeforeProcessingLoan = Rule.AdvanceRuleRequireIdScanBeforeProcessingLoan;

        /// <summary>
        /// Enable Manual Entry Tool
        /// </summary>
        public const Rule EnableManualEntryTool = Rule.AdvanceRuleEnableManualEntryTool;

        /// <summary>
        /// [OBSOLETE] Allow multiple ACHs same day
        /// </summary>
        public const Rule AllowMultipleACHSameDay = Rule.AdvanceRuleAllowMultipleACHSameDay;

        /// <summary>
        /// Days Old Bank Statement Warning
        /// </summary>
        public const Rule DaysOldBankStatementWarning = Rule.AdvanceRuleDaysOldBankStatementWarning;

        /// <summary>
        /// Do not Allow if bank statement over this many days old
        /// </summary>
        public const Rule DaysOldBankStatementProhibit = Rule.AdvanceRuleDaysOldBankStatementProhibit;

        /// <summary>
        /// Allow manual rebates
        /// </summary>
        public const Rule AllowManualRebate = Rule.AdvanceRuleAllowManualRebate;

        /// <summary>
        /// [OBSOLETE]Late Fee Accrue on Held Checks
        /// </summary>
        public const Rule LateFeeAccrueonHeld = Rule.AdvanceRuleLateFeeAccrueonHeld;

        /// <summary>
        /// [OBSOLETE]Late Fee Accrue on Returned Checks
        /// </summary>
        public const Rule LateFeeAccrueonReturned = Rule.AdvanceRuleLateFeeAccrueonReturned;

        /// <summary>
        /// [OBSOLETE]Late Fee Accrue on Legal
        /// </summary>
        public const Rule LateFeeAccrueonLegal = Rule.AdvanceRuleLateFeeAccrueonLegal;

        /// <summary>
        /// [OBSOLETE]LateFee Accrue on Default Checks
        /// </summary>
        public const Rule LateFeeAccrueonDefault = Rule.AdvanceRuleLateFeeAccrueonDefault;

        /// <summary>
        /// Late Fee Accrue on Active Default
        /// </summary>
        public const Rule LateFeeAccrueonActiveDefault = Rule.AdvanceRuleLateFeeAccrueonActiveDefault;

        /// <summary>
        /// [OBSOLETE] Late Payment Penalty Percentage
        /// </summary>
        public const Rule LatePaymentPenaltyPerc = Rule.AdvanceRuleLatePaymentPenaltyPerc;

        /// <summary>
        /// [OBSOLETE]Late Payment Penalty Number of Days
        /// </summary>
        public const Rule LatePaymentPenaltyDays = Rule.AdvanceRuleLatePaymentPenaltyDays;

        /// <summary>
        /// [OBSOLETE] Late Fee Percentage - Maximum APR
        /// </summary>
        public const Rule LaetFeePercentageAPR = Rule.AdvanceRuleLaetFeePercentageAPR;

        /// <summary>
        /// [OBSOLETE] Late Fee Modifier Value
        /// </summary>
        public const Rule LateFeeModifierValue = Rule.AdvanceRuleLateFeeModifierValue;

        /// <summary>
        /// [OBSOLETE] Late Fee Modifier - Number of Months Late
        /// </summary>
        public const Rule LateFeeModifierNumMonths = Rule.AdvanceRuleLateFeeModifierNumMonths;

        /// <summary>
        /// Late Fee Minimum
        /// </summary>
        public const Rule LateFeeMinimum = Rule.AdvanceRuleLateFeeMinimum;

        /// <summary>
        /// Late Fee Maximum
        /// </summary>
        public const Rule LateFeeMaximum = Rule.AdvanceRuleLateFeeMaximum;

        /// <summary>
        /// [OBSOLETE]Late Fees Apply to Balance
        /// </summary>
        public const Rule LateFeeAppliestoBalance = Rule.AdvanceRuleLateFeeAppliestoBalance;

        /// <summary>
        /// Apply late fees to balance after maturity
        /// </summary>
        public const Rule ApplyLateFeesAfterMaturity = Rule.AdvanceRuleApplyLateFeesAfterMaturity;

        /// <summary>
        /// [OBSOLETE]Apply Late Fees for Each Due Date Missed
        /// </summary>
        public const Rule ApplyLateFeesForEachMissedPayment = Rule.AdvanceRuleApplyLateFeesForEachMissedPayment;

        /// <summary>
        /// [OBSOLETE]Allow coupon for payments
        /// </summary>
        public const Rule AllowCouponPayment = Rule.AdvanceRuleAllowCouponPayment;

        /// <summary>
        /// ACH Treat Deposit as Payment
        /// Yes: If this checkbox is selected, the payment amount will be based on the principal amount of the loan. The balance amount will be based on the loan type's late fee amount. 
        /// No: If this checkbox is not selected, the payment amount will be based on the fee amount of the loan. A coupon code may be applied to its fee amount. The balance will be based on the loan's principal amount.
        /// </summary>
        public const Rule ACHTreatDepositAsPayment = Rule.AdvanceRuleACHTreatDepositAsPayment;

        /// <summary>
        /// Discount Only Discount APR and Fees
        /// Yes: If this checkbox is selected, the discount amount will be based on apr amount and loan type's fee amount. 
        /// No: If this checkbox is not selected, the discount amount will be based on apr amount plus loan type's fee amount. A coupon code may be applied to its fee amount. The balance will be based on the loan's principal amount. 
        /// </summary>
        public const Rule DiscountOnlyDiscountAprFees = Rule.AdvanceRuleDiscountOnlyDiscountAprFees;

        /// <summary>
        /// [OBSOLETE]Allow user to enter multiple checks (same date same contract #) during a New Advance
        /// </summary>
        public const Rule AllowMultiChkSameContract = Rule.AdvanceRuleAllowMultiChkSameContract;

        /// <summary>
        /// [OBSOLETE]Require IDScan Before Processing Advance
        /// </summary>
        public const Rule RequireIDScanBeforeProcessingAdv = Rule.AdvanceRuleRequireIDScanBeforeProcessingAdv;

        /// <summary>
        /// The minimum amount a customer need to enter per check
        /// </summary>
        public const Rule MultiChkMinAmtPerCheck = Rule.AdvanceRuleMultiChkMinAmtPerCheck;

        /// <summary>
        /// The maximum amount a customer can enter per check
        /// </summary>
        public const Rule MultiChkMaxAmtPerCheck = Rule.AdvanceRuleMultiChkMaxAmtPerCheck;

        /// <summary>
        /// [OBSOLETE]Allow payment plan for multi checks?
        /// </summary>
        public const Rule AllowChkPmtPlan = Rule.AdvanceRuleAllowChkPmtPlan;

        /// <summary>
        /// Do not allow rollover after this many days late?
        /// </summary>
        public const Rule DoNotAllowRolloverAfterThisManyDaysLate = Rule.AdvanceRuleDoNotAllowRolloverAfterThisManyDaysLate;

        /// <summary>
        /// Do not allow bank refinance after this many days after origination?
        /// </summary>
        public const Rule DoNotAllowRrefiThisManyDaysAfterOrigination = Rule.AdvanceRuleDoNotAllowRrefiThisManyDaysAfterOrigination;

        /// <summary>
        /// Force reduction of principle on this rollover?
        /// </summary>
        public const Rule ForceReductionofPrincipalonThisRollover = Rule.AdvanceRuleForceReductionofPrincipalonThisRollover;

        /// <summary>
        /// Stop accruing interest after this many days late?
        /// </summary>
        public const Rule StopAccruingInterestAfterThisManyDaysLate = Rule.AdvanceRuleStopAccruingInterestAfterThisManyDaysLate;

        /// <summary>
        /// [OBSOLETE]Do not allow rollover after returned check
        /// </summary>
        public const Rule DoNotAllowRolloverReturnedCheck = Rule.AdvanceRuleDoNotAllowRolloverReturnedCheck;

        /// <summary>
        /// Allow Partial Deposit
        /// </summary>
        public const Rule AllowPartialDeposits = Rule.AdvanceRuleAllowPartialDeposits;

        /// <summary>
        /// EPP Interest Free Days
        /// </summary>
        public const Rule EPPInterestFreeDays = Rule.AdvanceRuleEPPInterestFreeDays;

        /// <summary>
        /// [OBSOLETE] Auto ACH Threshold Amount
        /// </summary>
        public const Rule AutoAchThresholdAmount = Rule.AdvanceRuleAutoAchThresholdAmount;

        /// <summary>
        /// Auto Ach Exclude Checks Not On Payment Plan
        /// </summary>
        public const Rule AutoAchExcludeChecksNotOnPaymentPlan = Rule.AdvanceRuleAutoAchExcludeChecksNotOnPaymentPlan;

        /// <summary>
        /// ACH Schedule Checks after the Due Date by numbers of days
        /// </summary>
        public const Rule AutoACHDaysAfterDueDate = Rule.AdvanceRuleAutoACHDaysAfterDueDate;

        /// <summary>
        /// [OBSOLETE] Apply Payment to Fee First?
        /// </summary>
        public const Rule ApplyPaymentToFeeFirst = Rule.AdvanceRuleApplyPaymentToFeeFirst;

        /// <summary>
        /// [OBSOLETE] Maximum Cumulative Fee Percentage
        /// </summary>
        public const Rule MaxCumulativeFeePercentage = Rule.AdvanceRuleMaxCumulativeFeePercentage;

        /// <summary>
        /// [OBSOLETE] Maximum # of days from the Original Date to use as the Effective Date
        /// </summary>
        public const Rule MaxNumDaysofEEDateFromOrigDate = Rule.AdvanceRuleMaxNumDaysofEEDateFromOrigDate;

        /// <summary>
        /// Cooling Off Period After Payoff or Rollover
        /// </summary>
        public const Rule CoolingOffPeriodAfterPayoffOfRollover = Rule.AdvanceRuleCoolingOffPeriodAfterPayoffOfRollover;

        /// <summary>
        /// Cooling Off Period Between Loans
        /// </summary>
        public const Rule CoolingOffPeriodBetweenLoans = Rule.AdvanceRuleCoolingOffPeriodBetweenLoans;

        /// <summary>
        /// Cooling Off Period Between Loans - Exceptions
        /// </summary>
        public const Rule CoolingOffPeriodBetweenLoansTermFlag = Rule.AdvanceRuleCoolingOffPeriodBetweenLoansTermFlag;

        /// <summary>
        /// Cooling Off Period Between Loans - Include Title Loans?
        /// </summary>
        public const Rule CoolingOffPeriodBetweenLoansIncludeTitle = Rule.AdvanceRuleCoolingOffPeriodBetweenLoansIncludeTitle;

        /// <summary>
        /// Do not allow title loans with outstanding advances
        /// </summary>
        public const Rule DoNotAllowAdvanceWithOutstandingTitle = Rule.AdvanceRuleDoNotAllowAdvanceWithOutstandingTitle;

        /// <summary>
        /// Do not allow sunday due dates
        /// </summary>
        public const Rule DoNotAllowDueDatesOnSunday = Rule.AdvanceRuleDoNotAllowDueDatesOnSunday;

        /// <summary>
        /// Do not allow saturday due dates
        /// </summary>
        public const Rule DoNotAllowDueDatesOnSaturday = Rule.AdvanceRuleDoNotAllowDueDatesOnSaturday;

        /// <summary>
        /// Do not allow holiday due dates?
        /// </summary>
        public const Rule DoNotAllowDueDatesOnHolidays = Rule.AdvanceRuleDoNotAllowDueDatesOnHolidays;

        /// <summary>
        /// [OBSOLETE] Warn if due date on sunday
        /// </summary>
        public const Rule WarnIfDueDateOnSunday = Rule.AdvanceRuleWarnIfDueDateOnSunday;

        /// <summary>
        /// [OBSOLETE] Warn if due date on saturday
        /// </summary>
        public const Rule WarnIfDueDateOnSaturday = Rule.AdvanceRuleWarnIfDueDateOnSaturday;

        /// <summary>
        /// [OBSOLETE] Warn if due date on holiday
        /// </summary>
        public const Rule WarnIfDueDateOnHoliday = Rule.AdvanceRuleWarnIfDueDateOnHoliday;

        /// <summary>
        /// Maximum Amount of First Time Loan
        /// If you check this box and then set an amount of $500 then if this is a first time online loan, the customer check amount will be checked against this rule amount. If the amount is above the rule restriction then the customer will be denied payment.
        /// </summary>
        public const Rule MaximumAmountOfFirstTimeLoan = Rule.AdvanceRuleMaximumAmountOfFirstTimeLoan;

        /// <summary>
        /// [OBSOLETE]Do Not Allow New ACH Schedule If Pending Schedule Exists?
        /// </summary>
        public const Rule DoNotAllowNewACHScheduleIfPendingScheduleExists = Rule.AdvanceRuleDoNotAllowNewACHScheduleIfPendingScheduleExists;

        /// <summary>
        /// Central Collections Days Late Calculation from Charge off Date
        /// Yes checkbox: If this box is checked, then if the person that uses the application is in Central collections then the application will calculated the days late and lateness of the loan based on the charge off date instead of the due date.
        /// </summary>
        public const Rule CentralCollectionsDaysLateCalculationFromChargeOffDate = Rule.AdvanceRuleCentralCollectionsDaysLateCalculationFromChargeOffDate;

        /// <summary>
        /// Central Collections - Enable CSO Fee Daily Charge After Maturity
        /// If you want CSO Fee's to be charged after maturity then enable this flag. If the person is working the account and notices that a CSO is expired the person using the account can use the CSO Daily Fee tool to stop the dailyCSOFee at any time.
        /// </summary>
        public const Rule CSOChargeCsoFeeDailyRateAfterMaturity = Rule.AdvanceRuleCSOChargeCsoFeeDailyRateAfterMaturity;

        /// <summary>
        /// Central Collections - CSO Guarantee Days (in days)
        /// If you want CSO to be a guested amount of days past the due date.
        /// </summary>
        public const Rule CSOGuaranteeDays = Rule.AdvanceRuleCSOGuaranteeDays;

        /// <summary>
        /// Opt-in customers for text messaging on new advances?
        /// Yes check box: default is no. If this flag is set then put text messaging on by default for new customers. If you are using any provider that uses txtID for contact preferences then use the below setting to turn it off.
        /// </summary>
        public const Rule OptInCustForTextMessagingOnNewAdvance = Rule.AdvanceRuleOptInCustForTextMessagingOnNewAdvance;

        /// <summary>
        /// Move loans to central collections after _ of days late
        /// This is the setting to allow the Central Collections batch job, located on our SQL server to move loans from Installment Outstanding to Central Collections.7
        /// </summary>
        public const Rule MoveLoanToCentralCollectionsAfterXDaysLate = Rule.AdvanceRuleMoveLoanToCentralCollectionsAfterXDaysLate;

        /// <summary>
        /// FSRO - Minimum payment percentage?
        /// </summary>
        public const Rule FsroMinimumPaymentPercentage = Rule.AdvanceRuleFsroMinimumPaymentPercentage;

        /// <summary>
        /// Process, Deposit, & Payment check #s are entered(checked) in order? _NumDys From Orig
        /// </summary>
        public const Rule FrcDepDpstChkXNumDysFromOrig = Rule.AdvanceRuleFrcDepDpstChkXNumDysFromOrig;

        /// <summary>
        /// Process, Deposit, & Payment check #s are entered(checked) in order? _NumDys Aftr Due Dt
        /// </summary>
        public const Rule FrcDepDpstChkXNumDysAftrDueDt = Rule.AdvanceRuleFrcDepDpstChkXNumDysAftrDueDt;

        /// <summary>
        /// Process, Deposit, & Payment check #s are entered(checked) in order? _Next Py Dt After Due Dt (Not useful until you combine this with the check number Force rule(s), if you do it ensures that the check was written the same day as the advance and no older then the next pay date)
        /// </summary>
        public const Rule FrcDepDpstChkXNxtPyDtAftDueDt = Rule.AdvanceRuleFrcDepDpstChkXNxtPyDtAftDueDt;

        /// <summary>
        /// Check # Force Drop /Prevent Check Date (This is ONLY used if either Force(Drop) Dep/Pay Check # Rule is 1 OR if Force PmtPlan Rtn Chk # is 1 OR if Force Roll Chk # is 1) This is a switch of the forward hold (advance date) and the forward drop date
        /// </summary>
        public const Rule FrcDepPrvntCOD = Rule.AdvanceRuleFrcDepPrvntCOD;

        /// <summary>
        /// COD
        /// </summary>
        public const Rule EnableCheckOnDemand = Rule.AdvanceRuleEnableCheckOnDemand;

        /// <summary>
        /// Enable Collections Fee Rollover or Payment plan fee payoff
        /// Yes Check Box: If this box is checked then an agent will be forced to charge the collections fee if the party using the account is in collections.
        /// </summary>
        public const Rule ForceCollectionFeesDueDuringRollover = Rule.AdvanceRuleForceCollectionFeesDueDuringRollover;

        /// <summary>
        /// Use Minimum Due Date when Pay Date is 7 To 9 Days Out?
        /// Yes check box: This setting tells the system how to handle rule number 50 & 51 if a due date falls between 7 or 9 days of a paydate. A lot of our customers uses the forward hold processing and if our paydates fall between 7 or 9 days out then we have rules setup to auto correct that situation. This chosen rule will tell the system to adjust the due date to the minimum due date.
        /// </summary>
        public const Rule UseMinDueDateWhenPayDateIs7to9DaysOut = Rule.AdvanceRuleUseMinDueDateWhenPayDateIs7to9DaysOut;

        /// <summary>
        /// Use Maximum Due Date when Pay Date is 7 To 9 Days Out?
        /// Yes check box: This setting tells the system how to handle rule number 50 & 51 if a due date falls between 7 or 9 days of a paydate. A lot of our customers uses the forward hold processing and if our paydates fall between 7 or 9 days out then we have rules setup to auto correct that situation. This chosen rule will tell the system to adjust the due date to the maximum due date.
        /// </summary>
        public const Rule UseMaxDueDateWhenPayDateIs1to6DaysOut = Rule.AdvanceRuleUseMaxDueDateWhenPayDateIs1to6DaysOut;

        /// <summary>
        /// Auto Default Enabled
        /// Yes check box: Use this setting to tell the system if we should auto default your loans after they are in collections.
        /// </summary>
        public const Rule AutoDefaultEnabled = Rule.AdvanceRuleAutoDefaultEnabled;

        /// <summary>
        /// Auto Default Month End???
        /// Yes check box: Use this setting to tell the system to only auto default the loans on the last day of the month that your application is going to be up 24 hours a day.
        /// </summary>
        public const Rule AutoDefaultEndOfMonthOnly = Rule.AdvanceRuleAutoDefaultEndOfMonthOnly;

        /// <summary>
        /// Auto Default term - be it number of days or months
        /// </summary>
        public const Rule AutoDefaultTermDEPRECATED = Rule.AdvanceRuleAutoDefaultTermDEPRECATED;

        /// <summary>
        /// Auto Default should flag Loan to Central Collections
        /// Yes check box: If the chosen value is yes then the app will auto flag the loan to central collections on default if the persons using the application if is in collection mode then the app will also auto close the defaulted loan.
        /// </summary>
        public const Rule AutoDefaultFlagLoanToCentarlColl = Rule.AdvanceRuleAutoDefaultFlagLoanToCentarlColl;

        /// <summary>
        /// Auto Default term type
        /// </summary>
        public const Rule AutoDefaultTermTypeDEPRECATED = Rule.AdvanceRuleAutoDefaultTermTypeDEPRECATED;

        /// <summary>
        /// Auto Default After Maturity
        /// Yes check box: Use this setting to tell the system we should auto default your loans after they are through the loan term ? this is only used in addition to rules 65 & 66.
        /// </summary>
        public const Rule AutoDefaultAfterMaturity = Rule.AdvanceRuleAutoDefaultAfterMaturity;

        /// <summary>
        /// Restrict PRA Bank Account - Do not allow them to do a PRA to the bank from Financial services maintenance
        /// Yes Check Box: If you check this box then the operations team will use the agent to select the auto more financial services maintenance to enable or disable the restricted PRA flag and do not allow PRA to be preformed through the agent to the banks. This check will be set automatically if we receive the return reason stating don´t try again until the customer calls. If you already have a payment plan put your customer an will be ran on paydate plus 7 days. At that point it will be today plus 7 days if it fails again. You can change this setting on customer maintenance financial services and manually adjust it back to your liking. this is used commonly with online loans and if you do not have your payment in which this will auto set your setting back to an ACH in on payment plan THIS REQUIRES (30)
        /// </summary>
        public const Rule RestrictPraBankAccountChecking = Rule.AdvanceRuleRestrictPraBankAccountChecking;

        /// <summary>
        /// Bypass prepayment logic for repeat customer when processing a new advance
        /// </summary>
        public const Rule BypassPrepaymentLogic = Rule.AdvanceRuleBypassPrepaymentLogic;

        /// <summary>
        /// Do Not allow a bank to payment plan on their due date
        /// </summary>
        public const Rule DoNotAllowPaymentPlanOnDueDate = Rule.AdvanceRuleDoNotAllowPaymentPlanOnDueDate;

        /// <summary>
        /// Enable HardStop for checks that does not MATCH the bank for transactions
        /// When enabled the check will not match the customer's selected bank for advances
        /// </summary>
        public const Rule EnableHardStopForChecksWitoutMatchingBank = Rule.AdvanceRuleEnableHardStopForChecksWitoutMatchingBank;

        /// <summary>
        /// Number of Days Returned Advance stays on homescreen
        /// </summary>
        public const Rule NumberOfDaysReturnedAdvanceStayOnHomeScreen = Rule.AdvanceRuleNumberOfDaysReturnedAdvanceStayOnHomeScreen;

        /// <summary>
        /// Prevent ACH Scheduled Customer not Direct Deposit
        /// </summary>
        public const Rule PreventAchSchedCustomerNotDD = Rule.AdvanceRulePreventAchSchedCustomerNotDD;

        /// <summary>
        /// Enable Bank Acct Cert Statement for New Advances?
        /// </summary>
        public const Rule EnableBankAcctCertStatement = Rule.AdvanceRuleEnableBankAcctCertStatement;

        /// <summary>
        /// Central Collections Days Late Calculation from Collections Date?
        /// </summary>
        public const Rule CentralCollectionsDaysLateCalculationFromCollectionsDate = Rule.AdvanceRuleCentralCollectionsDaysLateCalculationFromCollectionsDate;

        /// <summary>
        /// Enforce Maximum Payment Plan Term?
        /// </summary>
        public const Rule EnforceMaximumPPTerm = Rule.AdvanceRuleEnforceMaximumPPTerm;

        /// <summary>
        /// Maximum Partial Payment Count?
        /// </summary>
        public const Rule MaximumCCPmtCount = Rule.AdvanceRuleMaximumCCPmtCount;

        /// <summary>
        /// Allow ADV Routing/Account Number Change after loan entered into Default/Charge Off
        /// </summary>
        public const Rule AllowAdvAutoPayOnChgOff = Rule.AdvanceRuleAllowAdvAutoPayOnChgOff;

        /// <summary>
        /// Default Referral Payment Amount
        /// </summary>
        public const Rule DefaultReferralPaymentAmount = Rule.AdvanceRuleDefaultReferralPaymentAmount;

        /// <summary>
        /// Entterprise Rule To Charge Off On XX Day of Month
        /// </summary>
        public const Rule ChargeOffOnXXDayofMonth = Rule.AdvanceRuleChargeOffOnXXDayofMonth;

        /// <summary>
        /// Default After This Many Days Late
        /// </summary>
        public const Rule AutoDefaultDefaultAfterThisManyDaysLate = Rule.AdvanceRuleAutoDefaultDefaultAfterThisManyDaysLate;

        /// <summary>
        /// Default After This Many Missed Payments
        /// </summary>
        public const Rule AutoDefaultDefaultAfterThisManyMissedPayments = Rule.AdvanceRuleAutoDefaultDefaultAfterThisManyMissedPayments;

        /// <summary>
        /// Default This Many Days After Maturity
        /// </summary>
        public const Rule AutoDefaultDefaultThisManyDaysAfterMaturity = Rule.AdvanceRuleAutoDefaultDefaultThisManyDaysAfterMaturity;

        /// <summary>
        /// Rule to Expire Leads Application
        /// </summary>
        public const Rule ExpireLeadsApplication = Rule.AdvanceRuleExpireLeadsApplication;

        /// <summary>
        /// Include Active Default In Auto Charge Off?
        /// </summary>
        public const Rule AutoChargeOffIncludeActiveDefault = Rule.AdvanceRuleAutoChargeOffIncludeActiveDefault;

        /// <summary>
        /// Auto Active Default Enabled?
        /// </summary>
        public const Rule EnableAutoActiveDefault = Rule.AdvanceRuleEnableAutoActiveDefault;

        /// <summary>
        /// Do Not Deposit Hold More Times Than This
        /// </summary>
        public const Rule DoNotDepositHoldMoreTimesThanThis = Rule.AdvanceRuleDoNotDepositHoldMoreTimesThanThis;

        /// <summary>
        /// Do Not Apply NSF Fee On $0 Principal Amounts
        /// </summary>
        public const Rule NoNSFFeeAppliedOnZeroPrincipalLoans = Rule.AdvanceRuleNoNSFFeeAppliedOnZeroPrincipalLoans;

        /// <summary>
        /// Chargeback Auto Charge Off?
        /// </summary>
        public const Rule ChargebackAutoChargeOff = Rule.AdvanceRuleChargebackAutoChargeOff;

        /// <summary>
        /// Include Fees In Chargeback Calc?
        /// </summary>
        public const Rule ChargebackAutoChargeOffTerm = Rule.AdvanceRuleChargebackAutoChargeOffTerm;

        /// <summary>
        /// Include APR in Chargeback Term?
        /// </summary>
        public const Rule ChargebackAutoChargeOffTermFlag = Rule.AdvanceRuleChargebackAutoChargeOffTermFlag;

        /// <summary>
        /// Restrict Refinance When Maximum % Of Loan Amount Is Reached
        /// </summary>
        public const Rule RestrictRefinanceWhenMaximumPercentOfLoanAmountIsReached = Rule.AdvanceRuleRestrictRefinanceWhenMaximumPercentOfLoanAmountIsReached;

        /// <summary>
        /// Do not allow store to take customers voided check payments if the contract has a return reason of customer requests doesnt try again until you speak to the customer
        /// </summary>
        public const Rule DoNotAllowPaymentsOnHeldStatus = Rule.AdvanceRuleDoNotAllowPaymentsOnHeldStatus;

        /// <summary>
        /// Allow Duplicate check numbers from same check number account?
        /// </summary>
        public const Rule AllowDuplicateCheckNumbers = Rule.AdvanceRuleAllowDuplicateCheckNumbers;

        /// <summary>
        /// ACH Payments X Days After Due Date
        /// </summary>
        public const Rule ACHPaymentsXDaysAfterDueDate = Rule.AdvanceRuleACHPaymentsXDaysAfterDueDate;

        /// <summary>
        /// Ask For New Check While Making Partial Payment?
        /// </summary>
        public const Rule AskForNewCheckWhileMakingPartialPayment = Rule.AdvanceRuleAskForNewCheckWhileMakingPartialPayment;

        /// <summary>
        /// Require Check Scan Following Partial Payment Transaction?
        /// </summary>
        public const Rule RequireCheckScanFollowingPartialPaymentTransaction = Rule.AdvanceRuleRequireCheckScanFollowingPartialPaymentTransaction;

        /// <summary>
        /// Prevent Partial Payment In Customer Portal?
        /// </summary>
        public const Rule PreventPartialPaymentInCustomerPortal = Rule.AdvanceRulePreventPartialPaymentInCustomerPortal;
    }
}
