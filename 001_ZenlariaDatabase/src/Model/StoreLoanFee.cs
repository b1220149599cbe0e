using System.ComponentModel.DataAnnotations.Schema;
using Zenlaria.Lms.Api.Enumeration.Loan;
using Zenlaria.Shared.Api.Models;

#nullable enable
namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Loan fee model
    /// </summary>
    [Table("store_loan_fee")]
    public class StoreLoanFee
    {
        /// <summary>
        /// Store loan fee id.
        /// </summary>
        [Column("id")]
        public uint StoreLoanFeeId { get; set; }

        /// <summary>
        /// Company id.
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set;}

        /// <summary>
        /// Store id.
        /// </summary>
        [Column("store_id")]
        public uint StoreId { get; set;}

        /// <summary>
        /// Store loan id
        /// </summary>
        [Column("store_loan_id")]
        public uint StoreLoanId { get; set;}

        /// <summary>
        /// Loan fee common name.
        /// </summary>
        [Column("common_name")]
        public string CommonName { get; set;}

        /// <summary>
        /// Fee type identifier.
        /// </summary>
        [Column("fee_type_id")]
        public short FeeTypeId { get; set;}

        /// <summary>
        /// Fee subtype identifier.
        /// </summary>
        [Column("fee_subtype_id")]
        public uint FeeSubtypeId { get; set;}

        /// <summary>
        /// Late fee subtype identifier.
        /// </summary>
        [Column("fee_late_subtype_id")]
        public uint LateFeeSubtypeId { get; set;}

        /// <summary>
        /// UCA Fee template identifier.
        /// </summary>
        [Column("fee_template_id")]
        public uint FeeTeamplateId { get; set;}

        /// <summary>
        /// Life term type identifier.
        /// </summary>
        [Column("life_term_type")]
        public uint LifeTermType { get; set;}

        /// <summary>
        /// Refund type identifier.
        /// </summary>
        [Column("refund_type")]
        public short RefundType { get; set;}

        /// <summary>
        /// Short rate percentage.
        /// </summary>
        [Column("refund_short_pct")]
        public decimal RefundShortPercentage { get; set;}

        /// <summary>
        /// Days
        /// </summary>
        [Column("refund_days")]
        public short RefundDays { get; set;}

        /// <summary>
        /// Threshold amount to start earning fee into principal
        /// </summary>
        [Column("refund_threshold")]
        public decimal RefundThresholdAmount { get; set;}
        
        /// <summary>
        /// To start accrue refund from origination date? Otherwise from payment due date.
        /// </summary>
        [Column("refund_from_orig_date")]
        public bool RefundFromLoanOriginationDate { get; set;}

        /// <summary>
        /// Is refund type for the refinance loan is determined by refund type with terms table?
        /// </summary>
        [Column("refi_refund_type")]
        public short? RefinanceRefundType { get; set;}

        /// <summary>
        /// Refinance short rate percentage to be used
        /// </summary>
        [Column("refi_refund_short_pct")]
        public decimal? RefinanceRefundShortPercentage { get; set; }

        /// <summary>
        /// Number of days to calculate refinance fee refund
        /// </summary>
        [Column("refi_refund_days")]
        public short? RefinanceRefundDays { get; set;}

        /// <summary>
        /// Refinance refund threshold amount
        /// </summary>
        [Column("refi_refund_threshold")]
        public decimal? RefinanceRefundThreshold { get; set;}

        /// <summary>
        /// For refinance Refund amount will be start from origination date? otherwise from due date.
        /// </summary>
        [Column("refi_refund_from_orig_date")]
        public bool? RefinanceRefundFromLoanOriginationDate { get; set;}

        /// <summary>
        /// Prepayment charge
        /// </summary>
        [Column("prepayment_charge")]
        public decimal PrepaymentCharge { get; set;}

        /// <summary>
        /// Loan range amount low, if loan amount is below rang then fee will be excluded
        /// </summary>
        [Column("range_low")]
        public decimal RangeLow{ get; set;}

        /// <summary>
        /// Loan range amoount high, if loan amount is above the range then fee will be excluded
        /// </summary>
        [Column("range_high")]
        public decimal RangeHigh { get; set;}

        /// <summary>
        /// Term in days, if the days between origination date and first payment date falls below
        /// this value then fee will be waived
        /// </summary>
        [Column("duedate_term_min")]
        public short DueDateTermMinimum { get; set;}

        /// <summary>
        /// Term in days, if the days between origination date and first payment date falls above
        /// this value then fee will be waived
        /// </summary>
        [Column("duedate_term_max")]
        public short DueDateTermMaximim { get; set;}

        /// <summary>
        /// Fee amount.
        /// </summary>
        [Column("fee_dollar")]
        public decimal FeeDollar { get; set;}

        /// <summary>
        /// Fee percentage.
        /// </summary>
        [Column("fee_percent")]
        public decimal FeePercent { get; set;}

        /// <summary>
        /// Fee APR.
        /// </summary>
        [Column("fee_apr")]
        public decimal FeeAPR { get; set;}

        /// <summary>
        /// Alternative to fee_dollar for the Overdraft fee, whichever is greater.
        /// </summary>
        [Column("fee_ovrd_min")]
        public decimal FeeOverdraftMinimum { get; set;}

        /// <summary>
        /// NSF calculation method.
        /// </summary>
        [Column("calc_nsf_fee_method")]
        public short NSFFeeCalculationMethod { get; set; }

        /// <summary>
        /// Fee Calculation method.
        /// </summary>
        [Column("calc_method")]
        public short FeeCalculationMethod { get; set;}

        /// <summary>
        /// Per amount (used when Calc_method = 4)
        /// </summary>
        [Column("per_amount")]
        public decimal PerAmount { get; set;}

        /// <summary>
        /// Multiplication rounding method.
        /// </summary>
        [Column("per_amount_rounding_method")]
        public short PerAmountRoundingMethod { get; set;}

        /// <summary>
        /// If true then per_amount is multiplied by the number of installments in the loan, otherwise it's a single fee.
        /// </summary>
        [Column("is_per_installment")]
        public bool IsPerInstallment { get; set;}

        /// <summary>
        /// Whether Per_amount is a monthly amount that will be paid in all installments
        /// </summary>
        [Column("is_per_month")]
        public bool IsPerMonth { get; set;}

        /// <summary>
        /// Minimum amount.
        /// </summary>
        [Column("min_amount")]
        public decimal MinAmount { get; set;}

        /// <summary>
        /// Maximum amount.
        /// </summary>
        [Column("max_amount")]
        public decimal MaxAmount { get; set;}

        /// <summary>
        /// Fee based on loan amount - if false the fee is based on the new loan amount being financed (add or refinance).
        /// </summary>
        [Column("based_on")]
        public FeeBasedOn BasedOn { get; set;}

        /// <summary>
        /// Default insurance coverage communtation percentage.
        /// </summary>
        [Column("def_coverage")]
        public decimal DefaultCoverage { get; set;}

        /// <summary>
        /// Maximum insurance coverage amount.
        /// </summary>
        [Column("max_ins_amount")]
        public decimal MaximumInsurnaceAmount { get; set;}

        /// <summary>
        /// Number of payments.
        /// </summary>
        [Column("num_pmts")]
        public short NumberOfPayments { get; set;}

        /// <summary>
        /// Which payment will contain the fee.
        /// </summary>
        [Column("balloon_pmt_num")]
        public short BaloonPaymentNumber { get; set;}

        /// <summary>
        /// Number of days after which the loan will be considered as late
        /// </summary>
        [Column("late_days")]
        public ushort LateDays { get; set;}

        /// <summary>
        /// Term minimum
        /// </summary>
        [Column("term_min")]
        public ushort TermMinimum { get; set;}

        /// <summary>
        /// Term maximum
        /// </summary>
        [Column("term_max")]
        public ushort TermMaximim { get; set;}

        /// <summary>
        /// Age limit for DOB. 
        /// </summary>
        [Column("age_limit")]
        public short AgeLimit { get; set;}

        /// <summary>
        /// Age limit for DOB for maximum age.
        /// </summary>
        [Column("age_limit_max")]
        public short AgeLimitMaximim { get; set;}

        /// <summary>
        /// Is fee optional.
        /// </summary>
        [Column("is_optional")]
        public bool IsOptinal { get; set;}

        /// <summary>
        /// Is fee only for new loan.
        /// </summary>
        [Column("new_loan_only")]
        public bool IsNewLoanOnly {get; set;}

        /// <summary>
        /// Show fee in customer portal.
        /// </summary>
        [Column("show_in_customer_portal")]
        public bool ShowInCustomerPortal { get; set;}

        /// <summary>
        /// Is fee valid only for the refinance.
        /// </summary>
        [Column("refi_only")]
        public bool IsRefinanceOnly { get; set;}
        
        /// <summary>
        /// Is fee overridable.
        /// </summary>
        [Column("is_overridable")]
        public bool IsOverridable { get; set;}

        /// <summary>
        /// Fund method identifier          
        /// </summary>
        [Column("fund_method")]
        public ushort FundingMethod { get; set;}

        /// <summary>
        /// Paid to.
        /// </summary>
        [Column("pay_to")]
        public string Paidto { get; set;}

        /// <summary>
        /// Is fee active.
        /// </summary>
        [Column("is_active")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Days to wait before assessing fee
        /// </summary>
        [Column("cooling_period")]
        public ushort CoolingPeriod { get; set; }

        /// <summary>
        /// Value related to the cooling period. This field will define if the cooling period is calendar days or
        /// a number of days from loan origination.  0 = calendar days, 1 = days from loan origination.
        /// </summary>
        [Column("cooling_value")]
        public ushort CoolingValue { get; set;}

        /// <summary>
        /// The payment order
        /// </summary>
        [Column("pay_order")]
        public ushort PayOrder { get; set; }

        /// <summary>
        /// Group Number - used to determine which group this item belongs to. For instance NSF Plus
        /// </summary>
        [Column("group_num")]
        public ushort GroupNumber { get; set;}

        /// <summary>
        /// Start accruing(refund) fees on orgination date or due date or loan maturity date
        /// </summary>
        [Column("start_accrue")]
        public LoanFeeStartAccureOption AccrualStartOption { get; set;}

        /// <summary>
        /// Start accrue X days after loan matures - default isure at maturity (0 days)
        /// </summary>
        [Column("start_accrue_days_after_maturity")]
        public ushort AccrualStartDaysAfterMaturity { get; set; }

        /// <summary>
        /// Stop loan fee accrual based on number of missed payments
        /// </summary>
        [Column("stop_accrue_miss_pmt")]
        public ushort AccrualStopMissPayuments { get; set; }

        /// <summary>
        /// Stop loan fee accrual based on late days
        /// </summary>
        [Column("stop_accrue_days_late")]
        public ushort AccuralStopLateDays { get; set; }

        /// <summary>
        /// Stop loan fee accrual based on X days after origination 
        /// </summary>
        [Column("stop_accrue_days_orig")]
        public ushort AccrualStopDaysAfterOrigination { get; set;}

        /// <summary>
        /// Stop loan at matures date
        /// </summary>
        [Column("stop_accrue_maturity")]
        public bool AccrualStopAtMaturity { get; set; }

        /// <summary>
        /// When a loan has a first status of default and the loan is currently not accruing then the fee is suppressed(not activated).
        /// </summary>
        [Column("suspend_on_active_default")]
        public bool SuspendOnActiveDefault { get; set; }

        /// <summary>
        /// Resume accrue if switching to default status from active
        ///  both resume_default and suspend_on_active_default must be checked to allow the loan to resume accrual from a default status
        ///  this does not restore the earnings that occurred while the loan was in an active status, only reconciles earnings in the
        ///  previous CALCULATED period.
        /// </summary>
        [Column("resume_default")]
        public bool ResumeOnDefault { get; set; }

        /// <summary>
        /// Number of payments that must be postend before fee can earn
        /// </summary>
        [Column("earn_after_miss_pmt")]
        public ushort EarnAfterMissedPayments { get; set; }

        /// <summary>
        /// Is fee earned during the loan term, this fee is earned evenly as defined by accrual type
        /// </summary>
        [Column("earn_evenly")]
        public bool IsEarnedEvenly { get; set; }

        /// <summary>
        /// Daily earn rate even when the loan is late.
        /// </summary>
        [Column("earn_daily_late")]
        public bool IsEarnedDailyWhenLate { get; set;}

        /// <summary>
        /// Calculate fee for days before first payment due date
        /// </summary>
        [Column("earn_daily_first_period")]
        public bool IsEarnedDailyDuringTheFirstPeriod { get; set;}

        /// <summary>
        /// Per-annum rate
        /// </summary>
        [Column("is_per_annum")]
        public bool IsPerAnnum { get; set;}

        /// <summary>
        /// Fee is one time only and is not refundable
        /// </summary>
        [Column("one_time_only")]
        public bool IsOneTimeOnly { get; set;}

        /// <summary>
        /// Fee includes odd payment days in Prepaid amount.
        /// </summary>
        [Column("include_odddays")]
        public bool IncludeOddDays { get; set;}

        /// <summary>
        /// Fee is disbursement, otherwise it's a loan fee
        /// </summary>
        [Column("is_disburse")]
        public bool IsDisbursement { get; set; }

        /// <summary>
        /// Fee is non-refundable
        /// </summary>
        [Column("nonrefund")]
        public bool IsNonRefundable { get; set; }

        /// <summary>
        /// Is interest even makes
        /// </summary>
        [Column("interest_cal")]
        public InterestCalendar InterestCalendar { get; set; }

        /// <summary>
        /// Toggle a check when set to 1 suppresses this fee, when 2 suppresses this fee and all other fee downstream
        /// </summary>
        [Column("deferral_fee_calc")]
        public short DeferralFeeCalculationMethod { get; set; }

        /// <summary>
        /// Applies deferral fee units *to streamline loans!
        /// </summary>
        [Column("suppress_prepaid")]
        public bool IsSuppressPrepaid { get; set; }

        /// <summary>
        /// Enable fee change option for this fee if fee is overridable
        /// </summary>
        [Column("enable_changes")]
        public bool EnableChanges { get; set; }

        /// <summary>
        /// Fee will be voided when customer rescinds this loan
        /// </summary>
        [Column("is_void_on_rescind")]
        public bool IsVoidOnRescind { get; set; }

        /// <summary>
        /// Apply premium discount as per GDS rates.
        /// </summary>
        [Column("override_with_gds_rates")]
        public bool OverrideWithGDSRates { get; set;}

        /// <summary>
        /// Only the presence of a CalcPlus file is stored here. The file name itself is held in
        /// CalcPlusConfigurationFile below, and that string is not marked nullable, although this
        /// file enables nullable annotations.
        /// </summary>
        [Column("cp_is_file")]
        public bool CalcPlusIsFile { get; set;}

        /// <summary>
        /// CalcPlus fee type
        /// </summary>
        [Column("cp_fee_type")]
        public ushort CalcPlusFeeType { get; set;}

        /// <summary>
        /// CalcPlus AH Code (not used)
        /// </summary>
        [Column("cp_ah_code")]
        public ushort CalcPlusAHCode { get; set;}

        /// <summary>
        /// Additional coverage schedule for non Compass pricing
        /// </summary>
        [Column("cp_ah_sched")]
        public ushort CalcPlusAHSchedule { get; set;}

        /// <summary>
        /// This is the only nullable CalcPlus schedule in the fee row, so a missing alternate
        /// schedule is read as null rather than zero. Code that reads it must handle null before
        /// comparing it with CalcPlusAHSchedule.
        /// </summary>
        [Column("cp_ah_alternate")]
        public short? CalcPlusAlternateSchedule { get; set;}

        /// <summary>
        /// T&E coverage schedule for non Compass pricing 
        /// </summary>
        [Column("cp_life_code")]
        public ushort CalcPlusLifeCode { get; set;}

        /// <summary>
        /// Add-On Product coverage schedule for non Compass pricing
        /// </summary>
        [Column("cp_add_code")]
        public ushort CalcPlusAddCode { get; set;}

        /// <summary>
        /// For insurance reporting
        /// </summary>
        [Column("cp_property_code")]
        public ushort CalcPlusPropertyCode { get; set;}

        /// <summary>
        /// 0 if CP is to limit all coverages
        /// 1 if CP is to limit the T&E coverage only
        /// 2 if CP is to limit the additional coverage only
        /// 3 if CP is to limit the Add-On Product coverage only
        /// </summary>
        [Column("cp_limit_type")]
        public ushort CalcPlusLimitType { get; set;}

        /// <summary>
        /// CalcPlus configuration file specific to the state, product and maximum insurance amount
        /// </summary>
        [Column("cp_config_file")]
        public string CalcPlusConfigurationFile { get; set; }

        /// <summary>
        /// Used in the CalcPlus coverages, not used.
        /// </summary>
        [Column("cp_iui_code")]
        public ushort CalcPlusIUICode { get; set;}

        /// <summary>
        /// CalcPlus fee base.
        /// 0 = add or refinance amount; 1 = reduced calculation; 2 = total amount
        /// </summary>
        [Column("cp_feebase")]
        public ushort? CalcPlusFeeBase { get; set; }

        /// <summary>
        /// CalcPlus fee round
        /// </summary>
        [Column("cp_roundto")]
        public ushort? CalcPlusRoundTo { get; set;}

        /// <summary>
        /// Loan fee will be bundled in payment.
        /// </summary>
        [Column("cp_description_type")]
        public ushort? CalcPlusDescriptionType { get; set; }

        /// <summary>
        /// CalcPlus custom handling fee method
        /// </summary>
        [Column("cp_handling")]
        public ushort? CalcPlusFeeHandlingMethod { get; set; }

        /// <summary>
        /// CalcPlus total exemption amount
        /// </summary>
        [Column("cp_exempt_amount")]
        public decimal CalcPlusExemptionAmount { get; set; }

        /// <summary>
        /// CalcPlus Exclude refi fees from base
        /// This is specific to VA products. The handling fee may need to be subtracted from the rate table base because it will
        /// be included in the base when crossing the rate table
        /// </summary>
        [Column("cp_exclude_refi_fees_from_base")]
        public bool CalcPlusExcludeRefiFeesFromBase { get; set; }

        /// <summary>
        /// True if fee is insurance, otherwise just a loan fee
        /// </summary>
        [Column("is_insurance")]
        public bool? IsInsurnace { get; set; }

        /// <summary>
        /// Fee is ineligible for a one time discount when disburment loan payment is made.
        /// </summary>
        [Column("ineligible_for_discount")]
        public bool IsIneligibleForDiscount { get; set;}

        /// <summary>
        /// Fee will be considered for days minus values
        /// </summary>
        [Column("minus_days")]
        public uint MinusDays { get; set;}

        /// <summary>
        /// Start earning after n number of days
        /// </summary>
        [Column("earn_after_days")]
        public uint EarnAfterDays { get; set;}

        /// <summary>
        /// Is consumable coverage
        /// </summary>
        [Column("is_consumable_coverage")]
        public bool? IsConsumableCoverage { get; set;}

        /// <summary>
        /// Consumable coverage minimum days, when a loan is made where the days are less
        /// or equal to this value then fee will be consumed.
        /// </summary>
        [Column("consumable_coverage_min")]
        public uint? ConsumableCoverageMinimum { get; set;}

        /// <summary>
        /// Consumable coverage maximum days, when a loan is made where the days are greater
        /// than or equal to this value then fee will be consumed.
        /// </summary>
        [Column("consumable_coverage_max")]
        public uint? ConsumableCoverageMaximim { get; set;}

        /// <summary>
        /// Is fee qualifies for principal reduction
        /// </summary>
        [Column("is_prin_reduction")]
        public bool? IsPrincipalReduction { get; set; }

        /// <summary>
        /// Fee category identifier. The fee categories defined fee group options
        /// </summary>
        [Column("fee_category_id")]
        public int? FeeCategoryId { get; set;}

        /// <summary>
        /// Is insurance coverage override allowed to the store.
        /// </summary>
        [Column("ins_allow_override_coverage")]
        public bool IsInsuranceCoverageOverrideAllowed { get; set;}

        /// <summary>
        /// As the insurance term cannot be shorter than the loan term. These settings allows to cause the loan to stop accruing on that date.
        /// </summary>        
        [Column("ins_allow_override_term")]
        public bool IsInsuranceTermOverrideAllowed { get; set; }
        
        /// <summary>
        /// Insurnace term to be overridden
        /// </summary>
        [Column("ins_override_term")]
        public string InsuranceOverrideTerm { get; set; }

        /// <summary>
        /// Transaction status sub-type identifier
        /// </summary>
        [Column("trans_status_sub_type_id")]
        public uint? TransactionStatusSubTypeId { get; set;}

        /// <summary>
        /// Loan fee will be rebated when loan is to be converted into Interest bearing loan.
        /// </summary>
        [Column("is_rebatable_for_ib_conversion")]
        public bool IsRebatableForInterestBearingConversion { get; set; }

        /// <summary>
        /// Loan fee is IB converstion fee.
        /// </summary>
        [Column("is_ib_conversion")]
        public bool? IsInterestBearingConversion { get; set;}

        /// <summary>
        /// Fee will be excluded from new loan if loan is beinf funded to military.
        /// </summary>
        [Column("exclude_if_military")]
        public bool IsExludedIfMilitary { get; set;}

        /// <summary>
        /// This flag is stored independently of IsEarnedEvenly and the accrual start and stop
        /// settings. Nothing in this model keeps them consistent, so a row can carry any
        /// combination of them.
        /// </summary>
        [Column("is_amortized")]
        public bool IsAmortized { get; set;}

        /// <summary>
        /// This is for Utah and it requires a minimum amount owed (prin, int, fine) to be on the account to generate a late fee.
        /// </summary>
        [Column("late_fee_min_amount_owed")]
        public decimal? LateFeeMinimumAmountOwed { get; set; }

        /// <summary>
        /// Insurance vendor identifier.
        /// </summary>
        [Column("vendor_id")]
        public uint VendorId { get; set;}

        /// <summary>
        /// Commission percentage.
        /// </summary>
        [Column("commission_percent")]
        public decimal CommissionPercentage { get; set;}
    }
}
