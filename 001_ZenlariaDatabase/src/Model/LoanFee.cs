using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Database.Model;

/// <summary>
/// Per-loan copy of a store fee's settings. The Refinance fields mirror the refund fields but are
/// nullable, so a null there means no separate refinance value is stored for this fee. BasedOn,
/// AccrualStartOption and InterestCalendar are enums stored as numbers; a stored value with no enum
/// member loads without error but will match no named case. RangeLow and RangeHigh bound the amount
/// the fee applies to, and nothing in this class checks that RangeLow is not above RangeHigh, or
/// that MinAmount is not above MaxAmount. EffectiveDate is required while EffectiveEndDate is null
/// while the fee is current, so to find active fees filter on a null end date. Day counts use
/// unsigned types, so subtracting them can wrap around instead of going negative.
/// </summary>
[ExcludeFromCodeCoverage]
[Table("loan_fee")]
public class LoanFee
{
    /// <summary>
    /// Unique identifier for this entry
    /// </summary>
    [Key]
    [Column("id")]
    public uint LoanFeeId { get; set; }

    /// <summary>
    /// Foreign Key : CompanyId is linked to a Company.
    /// </summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }

    /// <summary>
    /// The trans header id
    /// </summary>
    [Column("hdr_id")]
    public uint TransactionHeaderId { get; set; }

    /// <summary>
    /// A link to the fees applied to this loan.
    /// Foreign Key : StoreFeeId is linked to StoreFee.
    /// </summary>
    [Column("store_fee_id")]
    public uint StoreLoanFeeId { get; set; }

    /// <summary>
    /// If the loan has this fee setup on it, how it is applied to the loan.
    /// Foreign Key : FeeTypeId is linked to sys_fee_type.
    /// </summary>
    [Column("fee_type_id")]
    public short FeeTypeId { get; set; }

    /// <summary>
    /// Was linked to sys_fee_subtype, but now should be found in the desired Fee preference the user selected
    /// when assessing it to
    /// this item type.
    /// </summary>
    [Column("fee_subtype_id")]
    public uint FeeSubtypeId { get; set; }

    /// <summary>
    /// Was linked to sys_fee_subtype, but now should be found in the desired Fee preference the user selected
    /// when assessing it to
    /// this item type.
    /// </summary>
    [Column("fee_late_subtype_id")]
    public uint LateFeeSubtypeId { get; set; }

    /// <summary>
    /// If from a template, the ID of the template from (ex: this fee came from the title_payday fee template).
    /// </summary>
    [Column("fee_template_id")]
    public uint FeeTeamplateId { get; set; }

    /// <summary>
    /// What to do when a customer request the loan is refunded, prior to LMS Dev Blog #286,
    /// Foreign Key : RefundType is linked to sys_loan_fee_refund_type.
    /// </summary>
    [Column("refund_type")]
    public short RefundType { get; set; }

    /// <summary>
    /// Percent to refund if RefundType is 0
    /// </summary>
    [Column("refund_short_pct")]
    public decimal RefundShortPercentage { get; set; }

    /// <summary>
    /// Number of days used if RefundType is 1
    /// </summary>
    [Column("refund_days")]
    public short RefundDays { get; set; }

    /// <summary>
    /// Amount of day required if RefundType is 1
    /// </summary>
    [Column("refund_threshold")]
    public decimal RefundThresholdAmount { get; set; }

    /// <summary>
    /// What to do when a customer request the loan is refunded, prior to LMS Dev Blog #286,
    /// Foreign Key : RefundType is linked to sys_loan_fee_refund_type.
    /// </summary>
    [Column("refi_refund_type")]
    public short? RefinanceRefundType { get; set; }

    /// <summary>
    /// Percent to refund if RefundType is 0
    /// </summary>
    [Column("refi_refund_short_pct")]
    public decimal? RefinanceRefundShortPercentage { get; set; }

    /// <summary>
    /// Number of days used if RefundType is 1
    /// </summary>
    [Column("refi_refund_days")]
    public short? RefinanceRefundDays { get; set; }

    /// <summary>
    /// Amount of day required if RefundType is 1
    /// </summary>
    [Column("refi_refund_threshold")]
    public decimal? RefinanceRefundThreshold { get; set; }

    /// <summary>
    /// If this fee has a prepayment charge attached to it.
    /// </summary>
    [Column("prepayment_charge")]
    public decimal PrepaymentCharge { get; set; }

    /// <summary>
    /// A range, like principle range low/high.
    /// </summary>
    [Column("range_low")]
    public decimal RangeLow { get; set; }

    /// <summary>
    /// High range value
    /// </summary>
    [Column("range_high")]
    public decimal RangeHigh { get; set; }

    /// <summary>
    /// If this fee is a dollar amount.
    /// </summary>
    [Column("fee_dollar")]
    public decimal FeeDollar { get; set; }

    /// <summary>
    /// Fee Percent
    /// </summary>
    [Column("fee_percent")]
    public decimal FeePercent { get; set; }

    /// <summary>
    /// This is the fee APR.
    /// </summary>
    [Column("fee_apr")]
    public decimal FeeAPR { get; set; }

    /// <summary>
    /// For overdraft fees, part of the overdraft fee calculator, it stores the value it was set to by default.
    /// </summary>
    [Column("fee_default_value")]
    public decimal FeeDefaultValue { get; set; }

    /// <summary>
    /// For overdraft fees, part of the overdraft fee calculator, it stores the minimum balance due for the fee to be
    /// applied.
    /// </summary>
    [Column("fee_ovrd_min")]
    public decimal FeeOverdraftMinimum { get; set; }

    /// <summary>
    /// Way to calculate the fee percent.
    /// Foreign Key : FeeCalculationMethod is linked to sys_loan_fee_calc_method.
    /// </summary>
    [Column("calc_method")]
    public short FeeCalculationMethod { get; set; }

    /// <summary>
    /// The amount this fee is for, for a per item fee.
    /// Foreign Key : PerAmount is linked to sys_loan_fee_per_rounding.
    /// </summary>
    [Column("per_amount")]
    public decimal PerAmount { get; set; }

    /// <summary>
    /// The amount this fee is for, for a per item fee.
    /// Foreign Key : PerAmountRoundingMethod is linked to sys_loan_fee_per_rounding.
    /// </summary>
    [Column("per_amount_rounding_method")]
    public short PerAmountRoundingMethod { get; set; }

    /// <summary>
    /// Negotiable whether that loan fee applies for each installment payment.
    /// </summary>
    [Column("is_per_installment")]
    public bool IsPerInstallment { get; set; }

    /// <summary>
    /// Negotiable whether that loan fee applies for each month.
    /// </summary>
    [Column("is_per_month")]
    public bool IsPerMonth { get; set; }

    /// <summary>
    /// The minimum amount assessed in loan fee based its corresponding amortization factor.
    /// </summary>
    [Column("min_amount")]
    public decimal MinAmount { get; set; }

    /// <summary>
    /// The maximum amount assessed in loan fee based its corresponding amortization factor.
    /// </summary>
    [Column("max_amount")]
    public decimal MaxAmount { get; set; }

    /// <summary>
    /// When a loan is extended, all the fees need to know what they are based on. Could be Principle, but a fee is
    /// charged off of total note.
    /// Foreign Key : FeeSubtypeId is linked to sys_fee_subtype.
    /// </summary>
    [Column("based_on")]
    public FeeBasedOn BasedOn { get; set; }

    /// <summary>
    /// If this fee is a late-day fee and applies after X amount of days.
    /// </summary>
    [Column("late_days")]
    public ushort LateDays { get; set; }

    /// <summary>
    /// Minimum days to incrude in an interest calculation.
    /// </summary>
    [Column("term_min")]
    public ushort TermMinimum { get; set; }

    /// <summary>
    /// Maximum days to incrude in an interest calculation.
    /// </summary>
    [Column("term_max")]
    public ushort TermMaximim { get; set; }

    /// <summary>
    /// Order to pay the fee
    /// </summary>
    [Column("pay_order")]
    public ushort PayOrder { get; set; }

    /// <summary>
    /// Is not used anymore.
    /// </summary>
    [Column("group_num")]
    public ushort GroupNumber { get; set; }

    /// <summary>
    /// Known as AmortizationStartAccrue
    /// This is an option such as FromOrigDate, FromFirst affecting how the fee accrues, usually for amortization
    /// purposes.
    /// </summary>
    [Column("start_accrue")]
    public LoanFeeStartAccureOption AccrualStartOption { get; set; }

    /// <summary>
    /// Number of days after maturity before this fee starts to accrue. It is unsigned, so it can
    /// never be negative.
    /// </summary>
    [Column("start_accrue_days_after_maturity")]
    public ushort AccrualStartDaysAfterMaturity { get; set; }

    /// <summary>
    /// A fee will stop being earned after X amount of days the loan is late.
    /// </summary>
    [Column("stop_accrue_miss_pmt")]
    public ushort AccuralStopDaysAfterMaturity { get; set; }

    /// <summary>
    /// A fee will stop being earned after X amount of days the loan is late.
    /// </summary>
    [Column("stop_accrue_days_late")]
    public ushort AccuralStopLateDays { get; set; }

    /// <summary>
    /// A fee will stop being earned after X amount of days the loan is FundedOn.
    /// </summary>
    [Column("stop_accrue_days_orig")]
    public ushort AccrualStopDaysAfterOrigination { get; set; }

    /// <summary>
    /// Determines if the fee is to be earned daily after the loan is due.
    /// </summary>
    [Column("earn_daily_late")]
    public bool IsEarnedDailyWhenLate { get; set; }

    /// <summary>
    /// Initial calculation amount.
    /// </summary>
    [Column("init_calc_amt")]
    public decimal InitialCalculationAmount { get; set; }

    /// <summary>
    /// The date the fee was entered into the system or the restated date.
    /// </summary>
    [Column("effective_date")]
    public DateOnly EffectiveDate { get; set; }

    /// <summary>
    /// If the fee was restated, the date it was disabled.
    /// </summary>
    [Column("effective_end_date")]
    public DateOnly? EffectiveEndDate { get; set; }

    /// <summary>
    /// If this fee cannot be refunded in any way if assessed. Most fees are nonrefundable.
    /// </summary>
    [Column("nonrefund")]
    public bool IsNonRefundable { get; set; }

    /// <summary>
    /// Takes a int basically in a linear order how the fee system was built originally, may be obsolete but is still
    /// used.
    /// Foreign Key : InterestCalendar is linked to sys_loan_fee_calendar.
    /// </summary>
    [Column("interest_cal")]
    public InterestCalendar InterestCalendar { get; set; }

    /// <summary>
    /// The last date a charge was assessed for this fee.
    /// </summary>
    [Column("last_charge_date")]
    public DateOnly? LastChargeDate { get; set; }

    /// <summary>
    /// The last date this fee was earned
    /// </summary>
    [Column("last_earn_date")]
    public DateOnly? LastEarnDate { get; set; }

    /// <summary>
    /// If this fee was removed the reason for it being removed
    /// </summary>
    [Column("fee_edit_reason")]
    public uint FeeEditReasonId { get; set; }

    /// <summary>
    /// Minus days, an older abandoned method for protecting a loan from fees for X amount of days after being funded.
    /// </summary>
    [Column("minus_days")]
    public uint MinusDays { get; set; }

    /// <summary>
    /// Earn in X amount of days after last charge date
    /// </summary>
    [Column("earn_after_days")]
    public uint EarnAfterDays { get; set; }

    /// <summary>
    /// If the fee was calcelled prior to being removed
    /// </summary>
    [Column("is_canceled")]
    public bool IsCanceled { get; set; }

    /// <summary>
    /// Unknown
    /// </summary>
    [Column("is_consumable_coverage")]
    public bool? IsConsumableCoverage { get; set; }

    /// <summary>
    /// Unknown
    /// </summary>
    [Column("consumable_coverage_carryover")]
    public uint? ConsumableCoverageCarryover { get; set; }

    /// <summary>
    /// Unknown
    /// </summary>
    [Column("consumable_coverage_selected")]
    public uint? ConsumableCoverageSelected { get; set; }

    /// <summary>
    /// Unknown
    /// </summary>
    [Column("is_prin_reduction")]
    public bool? IsPrincipalReduction { get; set; }

    /// <summary>
    /// Factor of amotize
    /// </summary>
    [Column("amortization_factor")]
    public decimal? AmortizationFactor { get; set; }

    /// <summary>
    /// Navigation to the store fee, joined through StoreLoanFeeId, which holds store_fee_id. It is
    /// a non-nullable reference with no initializer, so it is null unless it is loaded with Include
    /// or lazy loading.
    /// </summary>
    [ForeignKey("StoreLoanFeeId")]
    public StoreLoanFee StoreLoanFee { get; set; }
}
