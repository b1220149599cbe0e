/*
 * Maps one row of the trans_item table to a plain property bag, with each property bound to its
 * column by name through data annotations and TransactionItemId as the key. Each row records a
 * single money movement on a loan: the header it belongs to, who made it and where, its type, the
 * loan status before and after it, how its amount splits into paid and unpaid parts, coupon
 * details and void details. The class holds no logic, so any rule tying these columns together is
 * kept by the code that fills them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Database.Model;

/// <remarks>
/// Transaction Item table name is trans_item
/// </remarks>
[Table("trans_item")]
[ExcludeFromCodeCoverage]
public class TransactionItem
{
    [Column("id")]
    [Key]
    public uint TransactionItemId { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("store_id")]
    public uint StoreId { get; set; }
    [Column("user_id")]
    public uint UserId { get; set; }
    [Column("drawer_id")]
    public uint DrawerId { get; set; }
    /// <summary>
    /// Holds the id of the trans_hdr row this item belongs to; unlike the header's status, no
    /// foreign-key attribute or navigation property is declared for it here.
    /// </summary>
    [Column("hdr_id")]
    public uint TransactionHeaderId { get; set; }
    [Column("loan_fee_id")]
    public uint LoanFeeId { get; set; }
    [Column("ma_type_id")]
    public uint LoanTypeId { get; set; }
    [Column("type_id")]
    public TransactionType TransactionType { get; set; }
    [Column("sub_type_id")]
    public uint TransactionItemSubTypeId { get; set; }
    /// <summary>
    /// The old and new columns record the loan status before and after this item, as LoanStatus
    /// enum values beside plain uint sub-status ids.
    /// </summary>
    [Column("hdr_old_status_id")]
    public LoanStatus PreviousLoanStatus { get; set; }
    [Column("hdr_old_sub_status_id")]
    public uint PreviousLoanSubStatusId { get; set; }
    [Column("hdr_new_status_id")]
    public LoanStatus NewLoanStatus { get; set; }
    [Column("hdr_new_sub_status_id")]
    public uint NewLoanStatusId { get; set; }
    [Column("hdr_old_bankruptcy_status")]
    public int? OldLoanBackruptcyStatus { get; set; }
    [Column("hdr_new_bankruptcy_status")]
    public int? NewLoanBankruptcyStatus { get; set; }
    /// <summary>
    /// Number of the transaction item (id) per store, loan and transaction type.
    /// </summary>
    [Column("seq_num")]
    public uint SequenceNumber { get; set; }
    [Column("ma_type_seq_num")]
    public uint LoanTypeSequenceNumber { get; set; }
    /// <summary>
    /// Gets or sets an integer that represents the unique identifier per transaction per loan
    /// </summary>
    /// <value>
    /// The type sequence number.
    /// </value>
    [Column("type_seq_num")]
    public uint TypeSequenceNumber { get; set; }
    [Column("bus_date")]
    public DateOnly BusinessDate { get; set; }
    [Column("actual_dt")]
    public DateTime ActualDateUTC { get; set; }
    /// <summary>
    /// decimal(19,4) keeps four places after the point and up to fifteen before it, so 1234.5678
    /// fits exactly while a fifth decimal place does not.
    /// </summary>
    [Column("amount", TypeName = "decimal(19, 4)")]
    public decimal Amount { get; set; }
    [Column("change_due", TypeName = "decimal(19,4)")]
    public decimal ChangeDue { get; set; }
    /// <summary>
    /// The amount is split into interest, service fee, principal and other, each with paid and
    /// unpaid columns; nothing in this class checks that they add up to Amount.
    /// </summary>
    [Column("int_amt_pd", TypeName = "decimal(19,4)")]
    public decimal InterestAmountPaid { get; set; }
    [Column("svc_amt_pd", TypeName = "decimal(19,4)")]
    public decimal ServiceFeeAmountPaid { get; set; }
    [Column("prin_amt_pd", TypeName = "decimal(19,4)")]
    public decimal PrincipalAmountPaid { get; set; }
    [Column("other_amt_pd", TypeName = "decimal(19,4)")]
    public decimal OtherAmountPaid { get; set; }
    [Column("int_amt_upd", TypeName = "decimal(19,4)")]
    public decimal InterestAmountUnpaid { get; set; }
    [Column("svc_amt_upd", TypeName = "decimal(19,4)")]
    public decimal ServiceFeeUnpaid { get; set; }
    [Column("prin_amt_upd", TypeName = "decimal(19,4)")]
    public decimal PrincipalAmountUnpaid { get; set; }
    [Column("other_amt_upd", TypeName = "decimal(19,4)")]
    public decimal OtherAmountUnpaid { get; set; }
    [Column("over_pmt_amt", TypeName = "decimal(19,4)")]
    public decimal OverpaymentAmount { get; set; }
    [Column("coupon_id")]
    public uint CouponId { get; set; }
    [Column("coupon_amount", TypeName = "decimal(19,4)")]
    public decimal CouponAmount { get; set; }
    [Column("coupon_svc_amt", TypeName = "decimal(19,4)")]
    public decimal CouponServiceFeeAmount { get; set; }
    [Column("coupon_int_amt", TypeName = "decimal(19,4)")]
    public decimal CouponInterstAmount { get; set; }
    [Column("store_bank_id")]
    public uint StoreBankId { get; set; }
    [Column("co_check_num")]
    public uint CompanyCheckNumber { get; set; }
    [Column("payment_source")]
    public int PaymentSource { get; set; }
    [Column("funding_method_id")]
    public uint FundingMethodID { get; set; }
    /// <summary>
    /// The void columns are separate from StoreId, UserId and DrawerId, so the row keeps both who
    /// made the item and who voided it.
    /// </summary>
    [Column("is_void")]
    public bool IsVoid { get; set; }
    [Column("void_store_id")]
    public uint VoidStoreId { get; set; }
    [Column("void_user_id")]
    public uint VoidUserId { get; set; }
    [Column("void_drawer_id")]
    public uint VoidDrawerId { get; set; }
    [Column("void_hdr_new_status_id")]
    public LoanStatus VoidNewTransactionStatusId { get; set; }
    /// <summary>
    /// Held as a byte array, so comparing two batch ids with == compares references; matching
    /// values needs an element-wise comparison.
    /// </summary>
    [Column("batch_id")]
    public byte[] BatchID { get; set; }
}
