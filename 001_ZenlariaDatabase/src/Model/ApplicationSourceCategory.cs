using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.LoanApplication;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents an ApplicationSourceCategory - Sources Served LMS.
/// </summary>
/// <remarks>
/// Table: sys_application_source_category.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("sys_application_source_category")]
public class ApplicationSourceCategory
{
    /// <summary>
    /// Gets or sets ApplicationSourceCategory identifier.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Key]
    [Column("id")]
    public ApplicationSourceCategoryType Category { get; set; }
    /// <summary>
    /// Gets or sets ApplicationSourceCategory name.
    /// </summary>
    /// <remarks>
    /// Field: category_name.
    /// </remarks>
    [Column("category_name")]
    public string Name { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="ApplicationSourceCategory"/> is organic.
    /// </summary>
    /// <remarks>
    /// Field: is_organic.
    /// </remarks>
    [Column("is_organic")]
    public bool IsOrganic { get; set; }
}
