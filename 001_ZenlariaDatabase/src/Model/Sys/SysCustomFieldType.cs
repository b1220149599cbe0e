/*
 * Maps sys_custom_field_type rows to a field type name; the key is long, while CustomField.TypeId
 * is uint.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model.Sys;

[Table("sys_custom_field_type")]
public class SysCustomFieldType
{
    [Required][Key][Column("id")]
    public long SysCustomFieldTypeId { get; set; }
    [Required][Column("field_type")]
    public string FieldType { get; set; }
}
