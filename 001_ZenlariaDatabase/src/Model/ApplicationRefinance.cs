using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Class ApplicationRefinance.
/// </summary>
/// <remarks>
/// Table: application_refinance.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("application_refinance")]
public class ApplicationRefinance
{
    /// <summary>
    /// Gets or sets the ID.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Key]
    [Column("id")]
    public uint Id { get; set; }
    /// <summary>
    /// Gets or sets the company id.
    /// </summary>
    /// <remarks>
    /// Field: company_id.
    /// </remarks>
    [Column("company_id")]
    public uint CompanyId { get; set; }
    /// <summary>
    /// Gets or sets the application public key.
    /// </summary>
    /// <remarks>
    /// Field: application_public_key.
    /// </remarks>
    [Column("application_public_key")]
    public string ApplicationPublicKey { get; set; }
    /// <summary>
    /// Gets or sets the loan id.
    /// </summary>
    /// <remarks>
    /// Field: loan_id.
    /// </remarks>
    [Column("loan_id")]
    public uint LoanId { get; set; }
}
