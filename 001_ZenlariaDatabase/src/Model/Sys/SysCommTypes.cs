/*
 * Maps sys_comm_types rows: an id, an optional category and a type name that starts as an empty
 * string, not null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model.Sys;

[Table("sys_comm_types")]
public class SysCommTypes
{
    [Column("id"), Key]
    public uint Id { get; set; }
    [Column("comm_cat")]
    public string? CommCat { get; set; }
    [Column("comm_type")]
    public string CommType { get; set; } = string.Empty;
}
