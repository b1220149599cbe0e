using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;


namespace Zenlaria.Database.Model;
#region snippet OptionItemTranslation
/// <summary>Represents a record in the opt_item_translation table.</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[ExcludeFromCodeCoverage]

[Table("opt_item_translation")]
public class OptionItemTranslation
{
    /// <summary>Gets or sets the option id.</summary>
    [Column("id")]
    [Key]
    public uint Id { get; set; }

    /// <summary>Gets or sets the sys_language id.</summary>
    [Column("sys_language_id")]
    public uint LanguageId { get; set; }

    /// <summary>Gets or sets the opt_item id.</summary>
    [Column("opt_item_id")]
    public uint OptionItemId { get; set; }

    /// <summary>Gets or sets the translation of item.</summary>
    [Column("item")]
    public string Item { get; set; }
}
#endregion
