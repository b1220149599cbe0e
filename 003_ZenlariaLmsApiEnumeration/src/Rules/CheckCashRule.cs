namespace Zenlaria.Lms.Api.Enumeration.Rules
{
    /// <summary>
    /// Check Cash rules.
    /// </summary>
    public static class CheckCashRule
    {
        #region CheckCashRule

        /// <summary>
        /// MinimumFee.
        /// </summary>
        public const Rule MinimumFee = Rule.CheckCashRuleMinimumFee;

        /// <summary>
        /// MaximumFee.
        /// </summary>
        public const Rule MaximumFee = Rule.CheckCashRuleMaximumFee;

        /// <summary>
        /// MinimumCheckAmount.
        /// </summary>
        public const Rule MinimumCheckAmount = Rule.CheckCashRuleMinimumCheckAmount;

        /// <summary>
        /// MaximumCheckAmount.
        /// </summary>
        public const Rule MaximumCheckAmount = Rule.CheckCashRuleMaximumCheckAmount;

        /// <summary>
        /// MaximumNumberofChecksperMaker.
        /// </summary>
        public const Rule MaximumNumberofChecksperMaker = Rule.CheckCashRuleMaximumNumberofChecksperMaker;

        /// <summary>
        /// MaximumAgeofCheck.
        /// </summary>
        public const Rule MaximumAgeofCheck = Rule.CheckCashRuleMaximumAgeofCheck;

        /// <summary>
        /// AllowCouponNewCheck.
        /// </summary>
        public const Rule AllowCouponNewCheck = Rule.CheckCashRuleAllowCouponNewCheck;

        /// <summary>
        /// ShowPatriotActLimit.
        /// </summary>
        public const Rule ShowPatriotActLimit = Rule.CheckCashRuleShowPatriotActLimit;

        /// <summary>
        /// CheckNumberRangeWarningLimit.
        /// </summary>
        public const Rule CheckNumberRangeWarningLimit = Rule.CheckCashRuleCheckNumberRangeWarningLimit;

        /// <summary>
        /// CheckAvgAmountWarningLimitPercentage.
        /// </summary>
        public const Rule CheckAvgAmountWarningLimitPercentage = Rule.CheckCashRuleCheckAvgAmountWarningLimitPercentage;

        /// <summary>
        /// AllowManualFeeEntry.
        /// </summary>
        public const Rule AllowManualFeeEntry = Rule.CheckCashRuleAllowManualFeeEntry;

        /// <summary>
        /// AllowSetupFeeForCheck.
        /// </summary>
        public const Rule AllowSetupFeeForCheck = Rule.CheckCashRuleAllowSetupFeeForCheck;

        /// <summary>
        /// CheckCashingSetupFeeID.
        /// </summary>
        public const Rule CheckCashingSetupFeeID = Rule.CheckCashRuleCheckCashingSetupFeeID;

        /// <summary>
        /// DaysinAPRCalc.
        /// </summary>
        public const Rule DaysinAPRCalc = Rule.CheckCashRuleDaysinAPRCalc;

        /// <summary>
        /// DecimalRoundingFlag.
        /// </summary>
        public const Rule DecimalRoundingFlag = Rule.CheckCashRuleDecimalRoundingFlag;

        /// <summary>
        /// RequireScanBeforeProcessing.
        /// </summary>
        public const Rule RequireScanBeforeProcessing = Rule.CheckCashRuleRequireScanBeforeProcessing;

        /// <summary>
        /// AllowCheckCashingCustBadStatus.
        /// </summary>
        public const Rule AllowCheckCashingCustBadStatus = Rule.CheckCashRuleAllowCheckCashingCustBadStatus;

        /// <summary>
        /// AllowCheckCashingMakerBadStatus.
        /// </summary>
        public const Rule AllowCheckCashingMakerBadStatus = Rule.CheckCashRuleAllowCheckCashingMakerBadStatus;

        /// <summary>
        /// RequireIDScanBeforeProcessingChk.
        /// </summary>
        public const Rule RequireIDScanBeforeProcessingChk = Rule.CheckCashRuleRequireIDScanBeforeProcessingChk;

        /// <summary>
        /// DisableMakerFeeSetup.
        /// </summary>
        public const Rule DisableMakerFeeSetup = Rule.CheckCashRuleDisableMakerFeeSetup;

        /// <summary>
        /// EnableChexar.
        /// </summary>
        public const Rule EnableChexar = Rule.SystemRuleEnableChexar;

        /// <summary>
        /// DefaultReturnedCheckFee.
        /// </summary>
        public const Rule DefaultReturnedCheckFee = Rule.CheckCashRuleDefaultReturnedCheckFee;

        /// <summary>
        /// Return FEE Limit.
        /// </summary>
        public const Rule MaximumNumberNsfFeesPerCheck = Rule.CheckCashRuleMaximumNumberNsfFeesPerCheck;

        /// <summary>
        /// Auto_Clear_Deposit_Hold_Days.
        /// </summary>
        public const Rule AutoClearDepositHoldDays = Rule.CheckCashRuleAutoClearDepositHoldDays;

        /// <summary>
        /// Enable_Auto_Clear.
        /// </summary>
        public const Rule EnableAutoClear = Rule.CheckCashRuleEnableAutoClear;

        /// <summary>
        /// Enable_Multi_Check_Cashing.
        /// </summary>
        public const Rule EnableMultiCheckCashing = Rule.CheckCashRuleEnableMultiCheckCashing;

        /// <summary>
        /// Opt_In_Cust_For_Txt_Msg_On_New_Chk_Cash.
        /// </summary>
        public const Rule OptInCustForTextMessagingOnNewChkCashing = Rule.CheckCashRuleOptInCustForTextMessagingOnNewChkCashing;

        /// <summary>
        /// NumberChecksDuringTimeframe.
        /// </summary>
        public const Rule Numberchecksduringtimeframe = Rule.CheckCashRuleNumberchecksduringtimeframe;

        /// <summary>
        /// TimeFrameValue.
        /// </summary>
        public const Rule TimeFrameValue = Rule.CheckCashRuleTimeFrameValue;

        /// <summary>
        /// AggValueChecksDuringPeriod.
        /// </summary>
        public const Rule AggValueChecksDuringPeriod = Rule.CheckCashRuleAggValueChecksDuringPeriod;

        /// <summary>
        /// EnableManualEntry.
        /// </summary>
        public const Rule EnableManualEntry = Rule.CheckCashRuleEnableManualEntry;

        /// <summary>
        /// PostDatedCheckDays.
        /// </summary>
        public const Rule PostDatedCheckDays = Rule.CheckCashRulePostDatedCheckDays;

        /// <summary>
        /// EnableHardStopInternationalChecks.
        /// </summary>
        public const Rule EnableHardStopInternationalChecks = Rule.CheckCashRuleEnableHardStopInternationalChecks;

        /// <summary>
        /// OverrideCheckFee.
        /// </summary>
        public const Rule OverrideCheckFee = Rule.CheckCashRuleOverrideCheckFee;

        /// <summary>
        /// EnableiStream.
        /// </summary>
        public const Rule EnableiStream = Rule.SystemRuleiStreamEnable;

        /// <summary>
        /// Enable the VeriTecStateDb flag.
        /// </summary>
        public const Rule EnableVeriTecStateDb = Rule.CheckCashRuleEnableVeriTecStateDb;

        /// <summary>
        /// Number of days Returned checks stay on home screen.
        /// </summary>
        public const Rule NumberOfDaysReturnedChecksStayOnHomeScreen = Rule.CheckCashRuleNumberOfDaysReturnedChecksStayOnHomeScreen;

        /// <summary>
        /// Enable process for a check to be redeposited on non-integrated bank line (bank accounts that don't automatically generate the deposit file).
        /// </summary>
        public const Rule EnableNonIntegratedRedepositProcess = Rule.CheckCashRuleEnableNonIntegratedRedepositProcess;

        /// <summary>
        /// Enable non default Referral Amount.
        /// </summary>
        public const Rule DefaultReferralPaymentAmount = Rule.CheckCashRuleDefaultReferralPaymentAmount;
        #endregion CheckCashRule
    }
}
