using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Database.Model;

/// <summary>
/// A loan can have several autopay rows over time. Filter by IsActive to find the current one.
/// AutopayType is nullable, so a row may have no type set. DeactivatedByUserId is non-nullable
/// while DeactivatedOnUTC is nullable, so active rows still carry a deactivating user value and the
/// date is the field to check. The UTC suffixes come from the names only; the mapping does not set
/// DateTimeKind.
/// </summary>
[ExcludeFromCodeCoverage]
[Table("loan_autopay")]
public class LoanAutopay
{
    /// <summary>
    /// ID.
    /// </summary>
    [Key]
    [Column("id")]
    public uint LoanAutopayId { get; set; }

    /// <summary>
    /// Company ID for linking
    /// </summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }

    /// <summary>
    /// Transaction header ID for linking.
    /// </summary>
    [Column("hdr_id")]
    public uint TransactionHeaderId { get; set; }

    /// <summary>
    /// Type of autopay.
    /// </summary>
    [Column("autopay_type")]
    public LoanAutopayType? AutopayType { get; set; }

    /// <summary>
    /// Card ID for the autopay.
    /// </summary>
    [Column("card_id")]
    public uint CardId { get; set; }

    /// <summary>
    /// Date on which the record was made or activated
    /// </summary>
    [Column("activate_dt")]
    public DateTime ActivatedOnUTC { get; set; }

    /// <summary>
    /// ID of the user who activates the record.
    /// </summary>
    [Column("activate_user_id")]
    public uint ActivatedByUserId { get; set; }

    /// <summary>
    /// Represents active/inactive state.
    /// </summary>
    [Column("is_active")]
    public bool IsActive { get; set; }

    /// <summary>
    /// Date when and if the record was deactivate
    /// </summary>
    [Column("deactivate_dt")]
    public DateTime? DeactivatedOnUTC { get; set; }

    /// <summary>
    /// ID of the user who deactivated the record.
    /// </summary>
    [Column("deactivate_user_id")]
    public uint DeactivatedByUserId { get; set; }
}
