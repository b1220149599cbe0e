using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Database.Model;

/// <summary>
/// Loan header; items, checks and advances refer to it through hdr_id, and every balance column
/// here is stored as decimal(19,4).
/// </summary>
[Table("trans_hdr")]
[ExcludeFromCodeCoverage]
public class TransactionHeader
{
    [Column("id")]
    [Key]
    public uint TransactionHeaderId { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("store_id")]
    public uint StoreId { get; set; }
    /// <summary>
    /// Points at the store's loan model and not a global model, so the id can only be read together
    /// with StoreId.
    /// </summary>
    [Column("loan_model_id")]
    public uint StoreLoanModelId { get; set; }
    [Column("customer_id")]
    public uint CustomerId { get; set; }
    /// <summary>
    /// Non-nullable uint, so a loan without a cosigner holds 0 here, while SpouseId below is
    /// nullable and uses null for the same case.
    /// </summary>
    [Column("cosigner_id")]
    public uint CosignerCustomerId { get; set; }

    /// <summary>
    /// Returns the transaction's Parent ID
    /// </summary>
    [Column("parent_id")]
    public uint ParentLoanHeaderId { get; set; }
    [Column("spouse_id")]
    public uint? SpouseId { get; set; }
    [Column("user_id")]
    public uint CreatingUserId { get; set; }
    /// <summary>
    /// Gets or sets the type of the system.
    /// </summary>
    /// <value>
    /// The type of the system.
    /// </value>
    [Column("sys_type_id")]
    public uint SystemTypeId { get; set; }
    [Column("bus_date_created")]
    public DateOnly BusinessDateCreated { get; set; }
    /// <summary>
    /// Business date and actual UTC time are kept apart, so reports by business date must not
    /// derive it from this timestamp's calendar day.
    /// </summary>
    [Column("actual_dt_created")]
    public DateTime ActualCreatedDateUTC { get; set; }
    [Column("num_pmts")]
    public ushort NumberOfPayments { get; set; }
    [Column("orig_due_date")]
    public DateOnly? OriginalDueDate { get; set; }
    [Column("final_pmt_date")]
    public DateOnly? FinalPaymentDate { get; set; }
    /// <summary>
    /// Due dates: OriginalDueDate is the first one set, CurrentDueDate the one that changes during
    /// servicing, and EffectiveDueDate is kept as a separate nullable value; do not assume any two
    /// of them are equal.
    /// </summary>
    [Column("current_due_date")]
    public DateOnly? CurrentDueDate { get; set; }
    [Column("effective_due_date")]
    public DateOnly? EffectiveDueDate { get; set; }
    [Column("last_svc_bus_date")]
    public DateOnly? LastServiceBusinessDate { get; set; }
    [Column("last_svc_actual_dt")]
    public DateTime? LastServiceActualDateUTC { get; set; }
    [Column("last_svc_user_id")]
    public uint? LastServiceUserId { get; set; }
    [Column("last_svc_store_id")]
    public uint? LastServicingStoreId { get; set; }
    [Column("store_bank_id")]
    public uint StoreBankId { get; set; }
    /// <summary>
    /// ulong here, but the trans_item column with the same name maps to uint, so copying this value
    /// into an item can overflow above 4,294,967,295.
    /// </summary>
    [Column("co_check_num")]
    public ulong FundingCheckNumber { get; set; }
    /// <summary>
    /// Gets or sets the initial due date types.
    /// </summary>
    /// <value>
    /// The initial due date types.
    /// </value>
    [Column("init_duedate_type")]
    public DueDateType InitialDueDateTypes { get; set; }
    [Column("init_due_days")]
    public ushort InitialDueDays { get; set; }
    /// <summary>
    /// Gets or sets the due date types.
    /// </summary>
    /// <value>
    /// The due date types.
    /// </value>
    [Column("duedate_type")]
    public DueDateType DueDateTypes { get; set; }
    [Column("due_days")]
    public ushort DueDays { get; set; }
    [Column("fed_apr", TypeName = "decimal(19,4)")]
    public decimal FederalAPR { get; set; }
    [Column("state_rate", TypeName = "decimal(19,4)")]
    public decimal StateFeeRate { get; set; }
    /// <summary>
    /// Balance is non-nullable while the four component balances are nullable, so adding the
    /// components up needs null handling; the shown code does not make them sum to Balance.
    /// </summary>
    [Column("balance", TypeName = "decimal(19,4)")]
    public decimal Balance { get; set; }
    [Column("prin_bal", TypeName = "decimal(19,4)")]
    public decimal? PrincipalBalance { get; set; }
    [Column("fee_bal", TypeName = "decimal(19,4)")]
    public decimal? FeeBalance { get; set; }
    [Column("svc_bal", TypeName = "decimal(19,4)")]
    public decimal? ServiceBalance { get; set; }
    /// <summary>
    /// decimal(19,4) keeps four decimal places, for example 123.4567, so rounding to cents must
    /// happen in code before display or posting.
    /// </summary>
    [Column("other_bal", TypeName = "decimal(19,4)")]
    public decimal? OtherBalance { get; set; }
    /// <summary>
    /// Gets or sets the refinance number.
    /// </summary>
    /// <value>
    /// The refinance number.
    /// </value>
    [Column("refi_num")]
    public ushort RefinanceNumber { get; set; }
    /// <summary>
    /// Gets or sets the previous loan ID.
    /// </summary>
    /// <value>
    /// The previous loan ID.
    /// </value>
    [Column("prev_hdr_id")]
    public uint PreviousTransactionHeaderId { get; set; }

    [Column("voided_loan_id")]
    public uint? VoidedTransactionHeaderId { get; set; }
    /// <summary>
    /// Stored as the LoanStatus enum's numeric value, and the same value is the foreign key for
    /// TransactionStatus below, so renumbering enum members breaks both the stored data and the
    /// join.
    /// </summary>
    [Column("status_id")]
    public LoanStatus LoanStatus { get; set; }
    [Column("sub_status_id")]
    public uint? LoanSubStatusId { get; set; }
    [Column("close_date")]
    public DateOnly? CloseDate { get; set; }
    /// <summary>
    /// Non-nullable, so an open loan holds a reason id, 0 by default; read it only together with a
    /// charged-off status.
    /// </summary>
    [Column("chgoff_reason_id")]
    public uint ChargeOffReasonId { get; set; }
    [Column("return_reason_id")]
    public uint ReturnReasonId { get; set; }
    [Column("scan_id")]
    public uint ScanId { get; set; }
    [Column("funding_method_id")]
    public uint FundingMethodId { get; set; }
    [Column("heard_about_id")]
    public uint HeardAboutId { get; set; }
    [Column("suspend_interest")]
    public bool IsInterestSuspended { get; set; }
    [Column("collections_status_id")]
    public uint CollectionsStatusId { get; set; }
    /// <summary>
    /// Gets or sets the group identifier for collections.
    /// </summary>
    /// <value>
    /// The group identifier.
    /// </value>
    [Column("collections_group_id")]
    public uint CollectionsGroupId { get; set; }
    /// <summary>
    /// Gets or sets the user collector identifier.
    /// </summary>
    /// <value>
    /// The user collector identifier.
    /// </value>
    [Column("collections_user_id")]
    public uint CollectionsUserId { get; set; }
    /// <summary>
    /// Gets or sets the user identifier assigned to this loan for servicing.
    /// </summary>
    /// <value>
    /// The user identifier.
    /// </value>
    [Column("servicing_user_id")]
    public uint ServicingUserId { get; set; }
    /// <summary>
    /// Gets or sets the agency identifier to whom the loan is assigned to for servicing.
    /// </summary>
    /// <value>
    /// The agency identifier.
    /// </value>
    [Column("servicing_agency_id")]
    public uint ServicingAgencyId { get; set; }
    /// <summary>
    /// Type is DateOnly despite the UTC suffix, so no time of day is stored.
    /// </summary>
    [Column("collections_dt")]
    public DateOnly? CollectionsDateUTC { get; set; }
    [Column("company_coupon_id")]
    public uint CompanyCouponId { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether this instance is excluded from ACH.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is ACH opt out; otherwise, <c>false</c>.
    /// </value>
    [Column("ach_optout")]
    public bool IsAchOptOut { get; set; }
    /// <summary>
    /// Gets or sets the rapid pay identifier.
    /// </summary>
    /// <value>
    /// The rapid pay identifier.
    /// </value>
    [Column("rapid_pay_id")]
    public uint RapidPayID { get; set; }
    /// <summary>
    /// Gets or sets the line of credit limit.
    /// </summary>
    /// <value>
    /// The line of credit limit.
    /// </value>
    [Column("loc_credit_limit", TypeName = "decimal(19,4)")]
    public decimal? LOCCreditLimit { get; set; }
    /// <summary>
    /// Maps lender_id; the property name is used as it stands by any query that refers to it.
    /// </summary>
    [Column("lender_id")]
    public uint LeanderId { get; set; }
    /// <summary>
    /// Gets or sets the contract option identifier.
    /// </summary>
    /// <value>
    /// The contract option identifier.
    /// </value>
    [Column("contract_opt_id")]
    public uint? ContractOptId { get; set; }
    /// <summary>
    /// Gets or sets the collections disposition identifier defined by the customer with the last collections process.
    /// </summary>
    /// <value>
    /// The collections disposition identifier.
    /// </value>
    [Column("collections_dispo_id")]
    public uint? CollectionsDispositionId { get; set; }
    /// <summary>
    /// Gets or sets the channel identifier.
    /// </summary>
    /// <value>
    /// The channel identifier.
    /// </value>
    [Column("channel_id")]
    public uint ChannelId { get; set; }
    /// <summary>
    /// Gets or sets the void type.
    /// </summary>
    /// <value>
    /// The void type.
    /// </value>
    [Column("void_type")]
    public uint? Voidtype { get; set; }
    /// <summary>
    /// Nullable bool, so null (not set) is a third state distinct from false; code that treats null
    /// as false will lose that distinction.
    /// </summary>
    [Column("allow_legal_refi")]
    public bool? AllowRefiInLegalStatus { get; set; }
    [Column("ach_ineligible")]
    public bool IsAchIneligible { get; set; }
    [Column("fund_date")]
    public DateOnly? FundingDate { get; set; }
    /// <summary>
    /// Gets or sets the maximum frequency unit days.
    /// </summary>
    /// <value>
    /// The maximum frequency unit days.
    /// </value>
    [Column("max_freq_unit_days")]
    public uint MaaximimFrequencyUnitdays { get; set; }
    /// <summary>
    /// Gets or sets the heard about loan level option identifier.
    /// </summary>
    /// <value>
    /// The heard about loan level option identifier.
    /// </value>
    [Column("heard_about_loanlevel_optid")]
    public uint? HeardAboutLoanLevelOptionId { get; set; }
    /// <summary>
    /// Navigation property keyed on the LoanStatus property; being virtual lets lazy-loading
    /// proxies fill it, but otherwise it needs an Include.
    /// </summary>
    [ForeignKey(nameof(LoanStatus))]
    public virtual LoanTransactionStatus TransactionStatus { get; set; }
}
