/*
 * Maps sys_custom_field_data_source rows to a name; the key is long, while
 * CustomField.DataSourceId is uint.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model.Sys;

[Table("sys_custom_field_data_source")]
public class SysCustomFieldDataSource
{
    [Required][Key][Column("id")]
    public long SysCustomFieldDataSourceId { get; set; }
    [Required][Column("data_source")]
    public string DataSource { get; set; }
}
