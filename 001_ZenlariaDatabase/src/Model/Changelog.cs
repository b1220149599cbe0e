using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents <see cref="Changelog" /> model.
/// </summary>
/// <remarks>
/// Table:  changelog.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("changelog")]
public class Changelog
{
    /// <summary>
    /// Gets or sets the Id of the Changelog.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Column("id")]
    public uint Id { get; set; }

    /// <summary>
    /// Gets or sets the company identifier.
    /// </summary>
    /// <value>Database: changelog.company_id.</value>
    [Column("company_id")]
    public uint CompanyId { get; set; }

    /// <summary>
    /// Gets or sets the user identifier.
    /// </summary>
    /// <value>Database: changelog.user_id.</value>
    [Column("user_id")]
    public uint UserId { get; set; }

    /// <summary>
    /// Gets or sets the DB tbl.
    /// </summary>
    /// <value>Database: changelog.db_tbl.</value>
    [Required]
    [MaxLength(64)]
    [Column("db_tbl")]
    public string DbTbl { get; set; }

    /// <summary>
    /// Gets or sets the record identifier.
    /// </summary>
    /// <value>Database: changelog.record_id.</value>
    [Column("record_id")]
    public uint RecordId { get; set; }

    /// <summary>
    /// Gets or sets the edit start dt.
    /// </summary>
    /// <value>Database: changelog.edit_start_dt.</value>
    [Column("edit_start_dt")]
    public DateTime EditStartDt { get; set; }

    /// <summary>
    /// Gets or sets the edit end dt.
    /// </summary>
    /// <value>Database: changelog.edit_end_dt.</value>
    [Column("edit_end_dt")]
    public DateTime EditEndDt { get; set; }

    /// <summary>
    /// GUID.
    /// </summary>
    /// <value>Database: changelog.edit_guid.</value>
    [Required]
    [Column("edit_guid")]
    [MaxLength(16)]
    public Guid EditGuid { get; set; }

    /// <summary>
    /// Gets or sets the changed data.
    /// </summary>
    /// <value>Database: changelog.change_data.</value>
    [Column("change_data")]
    public string ChangeData { get; set; }

    /// <summary>
    /// Gets or sets the store Id.
    /// </summary>
    /// <value>Database: changelog.user_store_id.</value>
    [Column("user_store_id")]
    public uint? UserStoreId { get; set; }

    /// <summary>
    /// Gets the user.
    /// </summary>
    [ForeignKey("UserId")]
    public virtual User User { get; set; }
}
