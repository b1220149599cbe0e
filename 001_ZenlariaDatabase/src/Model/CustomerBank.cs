/*
 * Maps one row of customer_bank for a customer's bank account. It holds the bank name, routing and
 * account numbers, begin and end balances, debit and credit totals, NSF count and dates.
 * BankVerification is an OptionItem linked through BankVerificationOptionId. CustomFields is an
 * in-memory list that is not stored in the row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Database.Model.CustomFields;

namespace Zenlaria.Database.Model;

[ExcludeFromCodeCoverage]
[Table("customer_bank")]
public class CustomerBank
{
    [Column("id"), Key]
    public uint Id { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("customer_id")]
    public uint CustomerId { get; set; }
    [Column("type_id")]
    public uint TypeId { get; set; }
    [Column("name", TypeName = "varchar(128)")]
    public string? Name { get; set; }
    [Column("routing_num", TypeName = "varchar(32)")]
    public string? RoutingNumber { get; set; }
    [Column("is_directdep")]
    public bool IsDirectDeposit { get; set; }
    [Column("begin_balance_amt")]
    public decimal BeginBalanceAmount { get; set; }
    [Column("end_balance_amt")]
    public decimal EndBalanceAmount { get; set; }
    /// <summary>
    /// Nullable, unlike IsPrimary on the address classes, so null and false are distinct states for
    /// a bank row.
    /// </summary>
    [Column("is_primary")]
    public bool? IsPrimary { get; set; }
    [Column("status")]
    public bool Status { get; set; }
    [Column("acc_open_date")]
    public DateTime? AccountOpenDate { get; set; }
    [Column("prev_stmt_date")]
    public DateTime? PrevStatementDate { get; set; }
    [Column("phone")]
    public string? Phone { get; set; }
    [Column("debit_amt")]
    public decimal DebitAmount { get; set; }
    [Column("credit_amt")]
    public decimal CreditAmount { get; set; }
    [Column("num_nsfs")]
    public int NumNSFs { get; set; }
    /// <summary>
    /// Starts as an empty string, so a new bank record has no null account number until one is
    /// assigned.
    /// </summary>
    [Column("account_num", TypeName = "varchar(32)")]
    public string AccountNumber { get; set; } = string.Empty;
    [Column("bank_verification_opt")]
    public uint BankVerificationOptionId { get; set; }
    [Column("created_dt")]
    public DateTime? CreatedDateTime { get; set; }

    [ForeignKey(nameof(BankVerificationOptionId))]
    public OptionItem? BankVerification { get; set; }

    /// <summary>
    /// Shallow copy: the clone shares the CustomFields list and the BankVerification object with
    /// the original.
    /// </summary>
    public CustomerBank Clone()
    {
        return (CustomerBank)this.MemberwiseClone();
    }

    [NotMapped]
    public List<CustomFieldValue> CustomFields { get; set; } = new();
}
