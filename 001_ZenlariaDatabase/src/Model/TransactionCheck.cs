using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Customer check row; it is keyed by hdr_id to a loan and carries the same soft-delete and
/// milestone-date columns as trans_adv.
/// </summary>
[Table("trans_chk")]
[ExcludeFromCodeCoverage]
public class TransactionCheck
{
    /// <summary>
    /// No [Key] attribute here, so EF Core finds the key by convention; a property named Id or
    /// TransactionCheckId qualifies, and renaming this one breaks that.
    /// </summary>
    [Column("id")]
    public uint TransactionCheckId { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    /// <summary>
    /// Property name matches the column rather than the StoreId name used in the other tables, so
    /// LINQ queries over several tables must use this spelling.
    /// </summary>
    [Column("store_id")]
    public uint store_id { get; set; }
    [Column("hdr_id")]
    public uint TransactionHeaderId { get; set; }
    /// <summary>
    /// Id of the transaction item which is relative to the corresponding store.
    /// </summary>
    [Column("store_seq_num")]
    public uint StoreSequenceNumber { get; set; }
    [Column("maker_id")]
    public uint MakerId { get; set; }
    [Column("maker_bank_id")]
    public uint MakerBankId { get; set; }
    /// <summary>
    /// The only signed, nullable id on this row; null means no sub-maker, unlike the uint ids,
    /// which use 0.
    /// </summary>
    [Column("sub_maker_id")]
    public int? SubMakerId { get; set; }
    [Column("check_type_id")]
    public uint CheckTypeId { get; set; }
    [Column("conductor_id")]
    public uint CheckConductorId { get; set; }
    /// <summary>
    /// Gets or sets the bank check number.
    /// </summary>
    /// <value>
    /// The bank check number.
    /// </value>
    [Column("check_num")]
    public string? CheckNumber { get; set; }
    /// <summary>
    /// Non-nullable, unlike every other date on this row, so every check must be inserted with a
    /// check date.
    /// </summary>
    [Column("check_date")]
    public DateOnly Checkdate { get; set; }
    /// <summary>
    /// Gets or sets the initial amount issued by a store customer for a check.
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
    /// Gets or sets the initial other fees associated with a check.
    /// </summary>
    /// <value>
    /// The initial other fee amount.
    /// </value>
    [Column("init_otherfees")]
    public decimal? InitialOtherFeeAmount { get; set; }
    /// <summary>
    /// Null until the check reaches that stage; a check can have a deposit date with no return,
    /// clear or charge-off date.
    /// </summary>
    [Column("po_date")]
    public DateOnly? PaidOffDate { get; set; }
    [Column("dep_date")]
    public DateOnly? DepositDate { get; set; }
    /// <summary>
    /// Gets or sets the return date.
    /// </summary>
    /// <value>
    /// The return date.
    /// </value>
    [Column("rtn_date")]
    public DateOnly? ReturnDate { get; set; }
    /// <summary>
    /// Gets or sets the clear date.
    /// </summary>
    /// <value>
    /// The clear date.
    /// </value>
    [Column("clear_date")]
    public DateOnly? ClearDate { get; set; }
    /// <summary>
    /// Gets or sets the charge-off date of the check.
    /// </summary>
    /// <value>
    /// The charge-off date.
    /// </value>
    [Column("co_date")]
    public DateOnly? ChargeOffDate { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether this is the first check we received.
    /// </summary>
    /// <value>
    /// <c>true</c> if this is the first check received; otherwise, <c>false</c>.
    /// </value>
    [Column("is_first")]
    public bool IsFirst { get; set; }
    /// <summary>
    /// Soft-delete flag; the deletion columns that follow it have meaning only when this is true.
    /// </summary>
    [Column("is_deleted")]
    public bool IsDeleted { get; set; }
    [Column("delete_bus_date")]
    public DateOnly? DeletedOnBusinessDate { get; set; }
    [Column("delete_actual_dt")]
    public DateTime? DeletedOnActualUTC { get; set; }
    [Column("delete_user_id")]
    public uint DeletedByUserId { get; set; }
    /// <summary>
    /// The reason text and OverriddenFeeAmount are separate columns; an amount of 0 is not the same
    /// as "no override", so read the reason to tell them apart.
    /// </summary>
    [Column("override_reason")]
    public string? OverrideFeeReason { get; set; }
    [Column("overridden_fee")]
    public decimal OverriddenFeeAmount { get; set; }
    /// <summary>
    /// Gets or sets the tax reference partner.
    /// </summary>
    /// <value>
    /// The tax reference partner.
    /// </value>
    [Column("tax_ref_partner")]
    public uint tax_ref_partner { get; set; }
}
