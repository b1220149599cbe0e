using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// No Key and no Id property, so the key must come from model configuration or the type is read
/// keyless.
/// </summary>
[Table("form_fields_opt_class")]
[ExcludeFromCodeCoverage]
public class FormFieldsOptClass
{
    /// <summary>
    /// FK to forms.id
    /// </summary>
    [Column("form_id")]
    public uint FormId { get; set; }

    /// <summary>
    /// FK to form_fields.field_id
    /// </summary>
    [Column("field_id")]
    public uint FieldId { get; set; }

    /// <summary>
    /// FK to opt_class.opt_class_id
    /// </summary>
    [Column("opt_class_id")]
    public uint OptClassId { get; set; }
}
