using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model;
#region snippet OptionItem
/// <summary>Represents a record in the opt_item table.</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[ExcludeFromCodeCoverage]

[Table("opt_item")]
public class OptionItem
{
    /// <summary>Gets or sets the option id.</summary>
    [Key]
    [Column("id")]
    public uint Id { get; set; }

    /// <summary>Gets or sets the class id.</summary>
    [Column("class_id")]
    public OptionClassType ClassType { get; set; }

    /// <summary>Gets or sets the store id.</summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }

    /// <summary>Gets or sets the item.</summary>
    [Column("item", TypeName = "varchar(128)")]
    public string Item { get; set; }

    /// <summary>Gets or sets the sort order.</summary>
    [Column("sort_order")]
    public uint? SortOrder { get; set; }

    /// <summary>Gets or sets the option 1.</summary>
    [Column("opt1", TypeName = "varchar(128)")]
    public string Opt1 { get; set; }

    /// <summary>Gets or sets the option 2.</summary>
    [Column("opt2", TypeName = "varchar(128)")]
    public string Opt2 { get; set; }

    /// <summary>Gets or sets whether Drivers License shoud be set.</summary>
    [Column("is_dl_id")]
    public bool IsDriversLicense { get; set; }

    /// <summary>Gets or sets whether state id card or not.</summary>
    [Column("is_state_id")]
    public bool IsStateIdCard { get; set; }

    /// <summary>Gets or sets the status.</summary>
    [Column("status")]
    public bool Status { get; set; }

    /// <summary>Gets or sets whether ACH is Ineligible.</summary>
    [Column("ach_ineligible")]
    public bool ACHIneligible { get; set; }

    /// <summary>Gets or sets whether the item is editable.</summary>
    [Column("is_editable")]
    public bool IsEditable { get; set; }

    /// <summary>Returns a new Option with the same values as passed option</summary>
    /// <returns>a new Option with the same values as passed option</returns>
    public OptionItem Clone()
    {
        // MemberwiseClone makes a shallow copy. Every member here is an enum, a number, a bool or
        // an immutable string, so the clone shares no mutable state with the source. If a mutable
        // reference-type property is added, the clone and the source will share that object and
        // must be copied by hand. The copy keeps the same Id, so adding the clone to a context
        // that still tracks the source will clash on the key.
        return (OptionItem)MemberwiseClone();
    }
}
#endregion
