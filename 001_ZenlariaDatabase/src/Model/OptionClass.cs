using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model;
#region snippet OptionClass
/// <summary>Represents the class type of an option. It allows you to restrict which option is used in which class type.</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[ExcludeFromCodeCoverage]

[Table("opt_class")]
public class OptionClass
{
    /// <summary>Gets or sets the primary key.</summary>
    [Key]
    [Column("id")]
    public OptionClassType Type { get; set; }

    /// <summary>Gets or sets the class type name.</summary>
    [Column("name")]
    public String Name { get; set; }
}
#endregion
