using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.LoanApplication;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents an application source record.
/// </summary>
/// <remarks>
/// Table: application_source.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("application_source")]
public class ApplicationSource
{
    /// <summary>
    /// Gets or sets the application source ID.
    /// </summary>
    /// <remarks>Maps to column: id.</remarks>
    [Key]
    [Column("id")]
    public uint ApplicationSourceId { get; set; }
    /// <summary>
    /// Gets or sets the company ID.
    /// </summary>
    /// <remarks>Maps to column: company_id.</remarks>
    [Column("company_id")]
    public uint CompanyId { get; set; }
    /// <summary>
    /// Gets or sets the source name.
    /// </summary>
    /// <remarks>Maps to column: source_name.</remarks>
    [Column("source_name")]
    public string SourceName { get; set; }
    /// <summary>
    /// Gets or sets the application source category identifier.
    /// </summary>
    /// <remarks>Maps to column: category_id.</remarks>
    [Column("category_id")]
    public ApplicationSourceCategoryType Category { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether this source is active.
    /// </summary>
    /// <remarks>Maps to column: is_active.</remarks>
    [Column("is_active")]
    public uint IsActive { get; set; }
}
