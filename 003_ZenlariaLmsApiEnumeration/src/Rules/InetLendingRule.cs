namespace Zenlaria.Lms.Api.Enumeration.Rules
{
    /// <summary>
    /// Internet Lending rules.
    /// </summary>
    public static class InetLendingRule
    {
        #region Inet Lending
        /// <summary>
        /// ScheduleAchForPaymentAtOrigination.
        /// </summary>
        public const Rule ScheduleAchForPaymentAtOrigination = Rule.InetLendingRuleScheduleAchForPaymentAtOrigination;

        /// <summary>
        /// ScheduleRepaymentAchAfterDueDate.
        /// </summary>
        public const Rule ScheduleRepaymentAchAfterDueDate = Rule.InetLendingRuleScheduleRepaymentAchAfterDueDate;

        /// <summary>
        /// MaxDaysOutForPayment.
        /// </summary>
        public const Rule MaxDaysOutForPayment = Rule.InetLendingRuleMaxDaysOutForPayment;

        /// <summary>
        /// MinPmtPercentage.
        /// </summary>
        public const Rule MinPmtPercentage = Rule.InetLendingRuleMinPmtPercentage;

        /// <summary>
        /// MapPhoneTypeCell.
        /// </summary>
        public const Rule MapPhoneTypeCell = Rule.InetLendingRuleMapPhoneTypeCell;

        /// <summary>
        /// MapPhoneTypeHome.
        /// </summary>
        public const Rule MapPhoneTypeHome = Rule.InetLendingRuleMapPhoneTypeHome;

        /// <summary>
        /// MapPhoneTypeWork.
        /// </summary>
        public const Rule MapPhoneTypeWork = Rule.InetLendingRuleMapPhoneTypeWork;

        /// <summary>
        /// MapAddrTypeHome.
        /// </summary>
        public const Rule MapAddrTypeHome = Rule.InetLendingRuleMapAddrTypeHome;

        /// <summary>
        /// MapPayFreqWeekly.
        /// </summary>
        public const Rule MapPayFreqWeekly = Rule.InetLendingRuleMapPayFreqWeekly;

        /// <summary>
        /// MapPayFreqBiWeekly.
        /// </summary>
        public const Rule MapPayFreqBiWeekly = Rule.InetLendingRuleMapPayFreqBiWeekly;

        /// <summary>
        /// MapPayFreqMonthly.
        /// </summary>
        public const Rule MapPayFreqMonthly = Rule.InetLendingRuleMapPayFreqMonthly;

        /// <summary>
        /// MapPayFreqSemiMonthly.
        /// </summary>
        public const Rule MapPayFreqSemiMonthly = Rule.InetLendingRuleMapPayFreqSemiMonthly;

        /// <summary>
        /// MapIdTypeDriversLicense.
        /// </summary>
        public const Rule MapIdTypeDriversLicense = Rule.InetLendingRuleMapIdTypeDriversLicense;

        /// <summary>
        /// DisableEmailVerify.
        /// </summary>
        public const Rule DisableEmailVerify = Rule.InetLendingRuleDisableEmailVerify;

        /// <summary>
        /// EnablePresigning.
        /// </summary>
        public const Rule EnablePresigning = Rule.InetLendingRuleEnablePresigning;

        /// <summary>
        /// EnableThrottle.
        /// </summary>
        public const Rule EnableThrottle = Rule.InetLendingRuleEnableThrottle;

        /// <summary>
        /// EnableVeriSTOPExistingCust.
        /// </summary>
        public const Rule EnableVeriSTOPExistingCust = Rule.InetLendingRuleEnableVeriSTOPExistingCust;

        /// <summary>
        /// EnableThirdPartyExistingCust.
        /// </summary>
        public const Rule EnableThirdPartyExistingCust = Rule.InetLendingRuleEnableThirdPartyExistingCust;
        #endregion Inet Lending
    }
}
