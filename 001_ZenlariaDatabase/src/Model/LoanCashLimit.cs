using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Each row is a snapshot of the limit and the available cash at the time it was created. HeaderId
/// cannot always be linked to a header, so joins on it may return no row. EffectiveDate is
/// nullable, so ordering by it should fall back to ActualDateCreated.
/// </summary>
[ExcludeFromCodeCoverage]
[Table("loan_cash_limit")]
public class LoanCashLimit
{
    /// <summary>
    /// Unique identifier for this entry
    /// </summary>
    [Key]
    [Column("id")]
    public uint LoanCashLimitId { get; set; }

    /// <summary>
    /// The company ID this data is tied to
    /// </summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }

    /// <summary>
    /// If you need to link this to a transaction header directly, this is the trans header ID. Sometimes it cannot be linked, please check codebase for more info.
    /// </summary>
    [Column("hdr_id")]
    public uint HeaderId { get; set; }

    /// <summary>
    /// The cash limit created in this entry for this loan
    /// </summary>
    [Column("cash_limit")]
    public decimal CashLimitAmount { get; set; }

    /// <summary>
    /// The cash available at the time of record creation
    /// </summary>
    [Column("cash_available")]
    public decimal CashAvailable { get; set; }

    /// <summary>
    /// Effective date of these records
    /// </summary>
    [Column("effective_dt")]
    public DateOnly? EffectiveDate { get; set; }

    /// <summary>
    /// When these entries were created
    /// </summary>
    [Column("actual_dt_created")]
    public DateTime ActualDateCreated { get; set; }
}
