using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;
#region snippet MobileProfileAccount
/// <summary>Represents a record in the mobile_profile_account table.</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("mobile_profile_account")]
public class MobileProfileAccount
{
    /// <summary>The unique key of the table.</summary>
    [Key]
    [Column("id")]
    public int Id { get; set; }

    /// <summary>The unique key of the mobile profile.</summary>
    [Column("mobile_profile_id")]
    public int MobileProfileId { get; set; }

    /// <summary>The unique key of the customer.</summary>
    [Column("customer_id")]
    public long CustomerId { get; set; }
}
#endregion
