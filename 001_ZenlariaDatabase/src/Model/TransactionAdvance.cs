using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents an advanced transaction for a loan.
/// </summary>
[Table("trans_adv")]
[ExcludeFromCodeCoverage]
public class TransactionAdvance
{
    /// <summary>
    /// Primary key of trans_adv; every other id column on this row refers to a row elsewhere, so
    /// this is the only value unique to the advance.
    /// </summary>
    [Column("id")]
    [Key]
    public uint TransactionAdvanceId { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("store_id")]
    public uint StoreId { get; set; }
    /// <summary>
    /// Links the advance to its loan in trans_hdr; a plain uint with no navigation property, so EF
    /// Core will not load or check the header on its own.
    /// </summary>
    [Column("hdr_id")]
    public uint TransactionHeaderId { get; set; }
    /// <summary>
    /// Id of the transaction item which is relative to the corresponding store.
    /// </summary>
    [Column("store_seq_num")]
    public uint StoreSequenceNumber { get; set; }
    /// <summary>
    /// Gets or sets the due date of the check.
    /// </summary>
    /// <value>
    /// The due date of the check.
    /// </value>
    [Column("due_date")]
    public DateOnly? DueDate { get; set; }
    /// <summary>
    /// Gets or sets the new due date.
    /// </summary>
    /// <value>
    /// The new due date.
    /// </value>
    [Column("new_due_date")]
    public DateOnly? NewDueDate { get; set; }
    /// <summary>
    /// Non-nullable uint, so a row with no bank holds 0 here rather than null; filters should treat
    /// 0 as "not set" only where that is the convention in use.
    /// </summary>
    [Column("bank_id")]
    public uint BankId { get; set; }
    [Column("check_num")]
    public string? CheckNumber { get; set; }
    /// <summary>
    /// Gets or sets the initial amount of the loan.
    /// </summary>
    /// <value>
    /// The initial amount.
    /// </value>
    [Column("init_amount")]
    public decimal InitialAmount { get; set; }
    /// <summary>
    /// Gets or sets the initial fee amount.
    /// </summary>
    /// <value>
    /// The initial fee amount.
    /// </value>
    [Column("init_fee")]
    public decimal InitialFeeAmount { get; set; }
    /// <summary>
    /// Gets or sets the initial interest amount for a loan.
    /// </summary>
    /// <value>
    /// The initial interest amount.
    /// </value>
    [Column("init_interest")]
    public decimal InitialInterestAmount { get; set; }
    /// <summary>
    /// Gets or sets the initial amount of other fees.
    /// </summary>
    /// <value>
    /// The initial other fee amount.
    /// </value>
    [Column("init_otherfees")]
    public decimal InitialOtherFeeAmount { get; set; }
    /// <summary>
    /// Non-nullable, so an advance that was never rolled still carries a value, 0 by default; test
    /// RollNumber or this id before following the roll chain.
    /// </summary>
    [Column("roll_to_id")]
    public uint RollToTransactionHeaderId { get; set; }
    /// <summary>
    /// Stored as byte, so the count is capped at 255; a larger value overflows on assignment in
    /// unchecked code or throws in checked code.
    /// </summary>
    [Column("roll_num")]
    public byte RollNumber { get; set; }
    [Column("elig_pmt_plan")]
    public bool IsEligibleForPaymentPlan { get; set; }
    /// <summary>
    /// Gets or sets the ETL.
    /// </summary>
    /// <value>
    /// The ETL.
    /// </value>
    [Column("is_etl")]
    public bool IsETL { get; set; }
    /// <summary>
    /// The nullable milestone dates below stay null until that event happens; code should test
    /// HasValue rather than compare against a default date.
    /// </summary>
    [Column("po_date")]
    public DateOnly? PaidOffDate { get; set; }
    [Column("dep_date")]
    public DateOnly? DepositDate { get; set; }
    [Column("rtn_date")]
    public DateOnly? ReturnDate { get; set; }
    [Column("clear_date")]
    public DateOnly? ClearDate { get; set; }
    [Column("co_date")]
    public DateOnly? ChargeOffDate { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether this is the first check we received.
    /// </summary>
    /// <value>
    /// <c>true</c> if this is the first check received; otherwise, <c>false</c>.
    /// </value>
    [Column("is_first")]
    public bool IsFirstLoan { get; set; }
    /// <summary>
    /// Soft delete: the row stays in the table, so queries must filter on this flag themselves
    /// unless a global query filter is set elsewhere.
    /// </summary>
    [Column("is_deleted")]
    public bool IsDeleted { get; set; }
    /// <summary>
    /// The deletion is recorded twice, as the store's business date here and as a UTC timestamp
    /// below, and the two can fall on different calendar days.
    /// </summary>
    [Column("delete_bus_date")]
    public DateOnly? DeletedOnBusinessDate { get; set; }
    [Column("delete_actual_dt")]
    public DateTime? DeletedOnActualUTC { get; set; }
    /// <summary>
    /// Non-nullable, so rows that were never deleted still hold a user id, 0 by default; read it
    /// only when IsDeleted is true.
    /// </summary>
    [Column("delete_user_id")]
    public uint DeletedByUserId { get; set; }
    /// <summary>
    /// Gets or sets the date of the next late fee.
    /// </summary>
    /// <value>
    /// The date of the next late fee.
    /// </value>
    [Column("next_late_fee")]
    public DateOnly? DateOfNextLateFee { get; set; }
}
