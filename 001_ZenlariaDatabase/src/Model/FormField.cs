using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

[Table("form_fields")]
[ExcludeFromCodeCoverage]
public class FormField
{
    /// <summary>
    /// The column name is "Id", capitalised.
    /// </summary>
    [Key]
    [Column("Id")]
    public uint Id { get; set; }

    [Column("form_id")]
    public uint FormId { get; set; }

    /// <summary>
    /// The ASP (HTML) name of the field. Form field is keyed by FormId + AspName
    /// </summary>
    [Column("asp_name")]
    public string AspName { get; set; }

    /// <summary>
    /// The property is spelled OptLebel. Renaming it will break every caller.
    /// </summary>
    [Column("opt_label")]
    public string OptLebel { get; set; }

    /// <summary>
    /// The person-friendly display name of the field
    /// </summary>
    [Column("disp_name")]
    public string DispName { get; set; }

    /// <summary>
    /// If false, the field is *always* required, regardless of other column values below.
    /// If true, only boolean columns below are checked.
    /// </summary>
    [Column("sys_req")]
    public bool SysReq { get; set; }

    /// <summary>
    /// Hidden fields are kept in the table but not shown.
    /// </summary>
    [Column("is_hidden")]
    public bool IsHidden { get; set; }
}
