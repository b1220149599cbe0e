using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

/// <summary>
/// Read-only style entity with no [Table] or [Key] attribute, so the mapping (keyless, view or
/// query) must be set up in the DbContext. Nearly every ID is nullable uint, so callers must handle
/// null and cannot assume a missing link is stored as 0. Balance and InitialAmount are non-nullable
/// decimals, so a NULL in those columns fails materialization rather than reading as zero. The
/// string columns default to string.Empty, which covers objects built in code; a NULL read from the
/// database is still written into the property by EF Core, so the default is not a guarantee for
/// queried rows. IsOutstanding and CollectionsStatusId are also non-nullable and share that failure
/// mode. BusinessDateCreated and ActualDateCreated are plain DateTime with no Kind set by the
/// mapping, so comparisons between them and UTC values need care.
/// </summary>
public class FullLoanHistory
{
    /// <summary>
    /// This transaction header ID, used to link tables together safely
    /// </summary>
    [Column("id")]
    public uint? HdrId { get; set; }

    /// <summary>
    /// The company ID this data is tied to
    /// </summary>
    [Column("company_id")]
    public uint? CompanyId { get; set; }

    /// <summary>
    /// The store ID this loan was created at
    /// </summary>
    [Column("store_id")]
    public uint? StoreId { get; set; }

    /// <summary>
    /// If using a model, this stores the ID of the model loan
    /// </summary>
    [Column("loan_model_id")]
    public uint? LoanModelId { get; set; }

    /// <summary>
    /// The customer on the loan
    /// </summary>
    [Column("customer_id")]
    public uint? CustomerId { get; set; }

    /// <summary>
    /// The user who created this loan
    /// </summary>
    [Column("user_id")]
    public uint? UserId { get; set; }

    /// <summary>
    /// Manual, Auto or Sys type from sys_trans_type
    /// </summary>
    [Column("sys_type_id")]
    public uint? SysTypeId { get; set; }

    /// <summary>
    /// The real date without grace applied, used for statistics without extra work
    /// </summary>
    [Column("bus_date_created")]
    public DateTime BusinessDateCreated { get; set; }

    /// <summary>
    /// The actual date and time the loan was created
    /// </summary>
    [Column("actual_dt_created")]
    public DateTime ActualDateCreated { get; set; }

    /// <summary>
    /// The last time service was run on this
    /// </summary>
    [Column("last_svc_bus_date")]
    public DateTime? LastServiceBusinessDate { get; set; }

    /// <summary>
    /// The actual date/time service was last run on this
    /// </summary>
    [Column("last_svc_actual_dt")]
    public DateTime? LastServiceActualDate { get; set; }

    /// <summary>
    /// The user who last ran service on this loan - may be 1 if run in a background task, check sys_trans_type
    /// </summary>
    [Column("last_svc_user_id")]
    public uint? LastServiceUserId { get; set; }

    /// <summary>
    /// The store that last ran service on this loan
    /// </summary>
    [Column("last_svc_store_id")]
    public uint? LastServiceStoreId { get; set; }

    /// <summary>
    /// The ID of the bank that funded this loan
    /// </summary>
    [Column("store_bank_id")]
    public uint? StoreBankId { get; set; }

    /// <summary>
    /// The check number of the loan
    /// </summary>
    [Column("co_check_num")]
    public uint? CoCheckNum { get; set; }

    /// <summary>
    /// The current balance of the loan
    /// </summary>
    [Column("balance")]
    public decimal Balance { get; set; }

    /// <summary>
    /// Typically 0 (Funded), 1 (Unfunded) or 2.
    /// See sys_loan_status
    /// </summary>
    [Column("status_id")]
    public uint? StatusId { get; set; }

    /// <summary>
    /// If a charge was done the ID will be in sys_charge_off_reason
    /// </summary>
    [Column("chgoff_reason_id")]
    public uint? ChargeOffReasonId { get; set; }

    /// <summary>
    /// What reason the loan was returned, if 0 it hasn't been returned.
    /// See sys_return_reason
    /// </summary>
    [Column("return_reason_id")]
    public uint? ReturnReasonId { get; set; }

    /// <summary>
    /// If this loan is part of a TA, it will mark the ta_hdr_id (advance ID)
    /// </summary>
    [Column("adv_id")]
    public uint? AdvanceId { get; set; }

    /// <summary>
    /// Generally only set on Installment loans, Auto Advances and Bullet Rollover; null on normal loans
    /// </summary>
    [Column("due_date")]
    public DateTime? AdvanceDueDate { get; set; }

    /// <summary>
    /// This identifies what TA this loan belongs to, along with co_hdr_id
    /// </summary>
    [Column("adv_seq_num")]
    public uint? AdvanceSequenceNumber { get; set; }

    /// <summary>
    /// If this loan is part of a TC, it will mark the tc_hdr_id (transcheck ID)
    /// </summary>
    [Column("chk_id")]
    public uint? TransCheckId { get; set; }

    /// <summary>
    /// The date the TransCheck was applied on
    /// </summary>
    [Column("check_date")]
    public DateTime? TransCheckDate { get; set; }

    /// <summary>
    /// Applied automatically, was defaulted to 0 up until recently (30 May 2023), so may have incorrect values.
    /// </summary>
    [Column("chk_seq_num")]
    public uint? TransCheckSequenceNumber { get; set; }

    /// <summary>
    /// The amount the loan was initially funded at and the balance at time of creation
    /// </summary>
    [Column("init_amount")]
    public decimal InitialAmount { get; set; }

    /// <summary>
    /// Will be 0 if no TitleLoan, may still be zero if no title loan
    /// </summary>
    [Column("ttl_id")]
    public uint? TitleId { get; set; }

    /// <summary>
    /// See ttl_due_date in tLoanHdr
    /// </summary>
    [Column("new_due_date")]
    public DateTime? TitleDueDate { get; set; }

    /// <summary>
    /// May be zero if not a title loan
    /// </summary>
    [Column("ttl_seq_num")]
    public uint? TitleSequenceNumber { get; set; }

    /// <summary>
    /// Tells if a loan is customer service, purchased or charged off
    /// </summary>
    [Column("collections_status_id")]
    public uint CollectionsStatusId { get; set; }

    /// <summary>
    /// May be 0 if not a Title loan
    /// </summary>
    [Column("v_year")]
    public int? VehicleYear { get; set; }

    /// <summary>
    /// May be 0 if not a Title loan
    /// </summary>
    [Column("v_weight")]
    public int? VehicleWeight { get; set; }

    /// <summary>
    /// Blank if not a Title loan
    /// </summary>
    [Column("v_titlenum")]
    public string VehicleTitleNumber { get; set; } = string.Empty;

    /// <summary>
    /// Blank if not a Title loan
    /// </summary>
    [Column("v_make")]
    public string VehicleMake { get; set; } = string.Empty;

    /// <summary>
    /// Blank if not a Title loan
    /// </summary>
    [Column("v_model")]
    public string VehicleModel { get; set; } = string.Empty;

    /// <summary>
    /// Blank if not a Title loan
    /// </summary>
    [Column("v_tagnum")]
    public string VehicleTagNumber { get; set; } = string.Empty;

    /// <summary>
    /// Blank if not set
    /// </summary>
    [Column("status")]
    public string Status { get; set; } = string.Empty;

    /// <summary>
    /// Machine readable name
    /// </summary>
    [Column("loan_model_name")]
    public string LoanModelName { get; set; } = string.Empty;

    /// <summary>
    /// The loan class used in reporting
    /// </summary>
    [Column("loanclass_id")]
    public uint? LoanClassId { get; set; }

    /// <summary>
    /// The security of the loan on the loan class type
    /// </summary>
    [Column("secured_by")]
    public uint? SecuredById { get; set; }

    /// <summary>
    /// The loan has a balance and is not written off
    /// </summary>
    [Column("is_outstanding")]
    public bool IsOutstanding { get; set; }

    /// <summary>
    /// The loan class type in describing the loan catagory
    /// </summary>
    [Column("sys_loan_class_type")]
    public uint? SystemLoanClassTypeId { get; set; }

    /// <summary>
    /// The loan ID of the outstanding loan, the top level can be made up of many loans
    /// </summary>
    [Column("public_loan_id")]
    public string PublicLoanId { get; set; } = string.Empty;

    /// <summary>
    /// If this loan is part of a TA, it will mark the TA number (Title number)
    /// </summary>
    [Column("ta_check_num")]
    public string AdvanceCheckNumber { get; set; } = string.Empty;

    /// <summary>
    /// The name of the bank that funded the loan
    /// </summary>
    [Column("adv_bank_name")]
    public string AdvanceBankName { get; set; } = string.Empty;

    /// <summary>
    /// The TC number, typically same as check number
    /// </summary>
    [Column("tc_check_num")]
    public string TransCheckNumber { get; set; } = string.Empty;

    /// <summary>
    /// The name of the payee
    /// </summary>
    [Column("maker_name")]
    public string MakerName { get; set; } = string.Empty;
}
