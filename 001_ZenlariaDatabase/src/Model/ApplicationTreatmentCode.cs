using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represnets an Application's Treatment Code.
/// </summary>
/// <remarks>
/// Table: application_treatment_code.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("application_treatment_code")]
public class ApplicationTreatmentCode
{
    /// <summary>
    /// Gets or sets the application treatment ID.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Key]
    [Column("id")]
    public uint Id { get; set; }
    /// <summary>
    /// Gets or sets the application ID.
    /// </summary>
    /// <remarks>
    /// Field: application_id.
    /// </remarks>
    [Column("application_id")]
    public uint ApplicationId { get; set; }
    /// <summary>
    /// Gets or sets the company ID.
    /// </summary>
    /// <remarks>
    /// Field: company_id.
    /// </remarks>
    [Column("company_id")]
    public uint CompanyId { get; set; }
    /// <summary>
    /// Gets or sets the Treatment Code ID.
    /// </summary>
    /// <remarks>
    /// Field: treatment_code_id.
    /// </remarks>
    [Column("treatment_code_id")]
    public uint TreatmentCodeId { get; set; }
}
