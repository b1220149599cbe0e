using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// One preference per company and type is implied by the columns, though no uniqueness is enforced
/// here. Value is stored as text, so callers must parse it by TypeId and handle values that fail to
/// parse. No [Key] attribute is shown, so the key on Id comes from EF Core's convention for a
/// property named Id.
/// </summary>
[ExcludeFromCodeCoverage]
[Table("lms_style_preferences")]
public class LmsStylePreference
{
    /// <summary>
    /// Internal use
    /// </summary>
    [Column("id")]
    public uint Id { get; set; }

    /// <summary>
    /// The company ID where the preference is being set.
    /// </summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }

    /// <summary>
    /// Type of preference being set. This directly translates to the old system preferences.
    /// </summary>
    [Column("type_id")]
    public uint TypeId { get; set; }

    /// <summary>
    /// The value of the preference as a string.
    /// </summary>
    [Column("value")]
    public string Value { get; set; } = default!;

}
