/*
 * Maps sys_custom_field_category rows, each with its own id, a root and a parent category id, and
 * the category text. CustomField names SysCustomFieldCategoryId in its ForeignKey attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model.Sys;

[Table("sys_custom_field_category")]
public class SysCustomFieldCategory
{
    [Required][Key][Column("id")]
    public uint SysCustomFieldCategoryId { get; set; }
    [Required][Column("root_category_id")]
    public uint RootCategoryId { get; set; }
    [Required][Column("parent_category_id")]
    public uint ParentCategoryId { get; set; }
    [Required][Column("category")]
    public string Category { get; set; }
}
