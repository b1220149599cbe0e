using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Keyed by Id, one row per option item and language pair as the columns suggest. Item, Locale,
/// CultureName and LanguageName are all nullable strings, so display code should fall back when a
/// translation row exists but its text is null. OptionItemId and LanguageId are non-nullable, so a
/// NULL in either column fails materialization.
/// </summary>
[ExcludeFromCodeCoverage]
public class FullOptionItemTranslation
{
    /// <summary>
    /// Internal use
    /// </summary>
    [ExcludeFromCodeCoverage]
    [Key]
    [Column("id")]
    public uint Id { get; set; }

    /// <summary>
    /// The ID of the option item this is linked too
    /// </summary>
    [Column("opt_item_id")]
    public uint OptionItemId { get; set; }

    /// <summary>
    /// The item label translation based off LMS localization
    /// </summary>
    [Column("item")]
    public string? Item { get; set; }

    /// <summary>
    /// Standard language ID
    /// </summary>
    [Column("sys_language_id")]
    public uint LanguageId { get; set; }

    /// <summary>
    /// LMS Localization Locale
    /// </summary>
    [Column("locale")]
    public string? Locale { get; set; }

    /// <summary>
    /// New string value for culture_name
    /// </summary>
    [Column("culture_name")]
    public string? CultureName { get; set; }

    /// <summary>
    /// The name of the language for both support and debugging
    /// </summary>
    [Column("language")]
    public string? LanguageName { get; set; }

}
