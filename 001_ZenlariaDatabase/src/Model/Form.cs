using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Lists the forms whose fields are configured in form_fields.
/// </summary>
[Table("forms")]
[ExcludeFromCodeCoverage]
public class Form
{
    /// <summary>
    /// The column name is "Id", capitalised unlike the other columns.
    /// </summary>
    [Key]
    [Column("Id")]
    public uint Id { get; set; }

    /// <summary>
    /// Internal file name used to identify form
    /// </summary>
    [Column("file_name")]
    public string FileName { get; set; }

    /// <summary>
    /// The person-friendly name of a form
    /// </summary>
    [Column("disp_name")]
    public string DispName { get; set; }
}
