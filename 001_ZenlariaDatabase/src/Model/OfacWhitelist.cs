using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;
#region snippet OfacWhitelist
/// <summary>Represents a record in the ofac_wl table.</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[Table("ofac_wl")]
public class OfacWhitelist
{
    /// <summary>The unique key of the ofac_wl table.</summary>
    [Key]
    [Column("id")]
    public long Id { get; set; }

    /// <summary>The unique key of the store.</summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }

    /// <summary>The created date of the ofac_wl.</summary>
    [Column("created_dt")]
    public DateTime CreatedDateTime { get; set; }

    /// <summary>The user’s userId that created the record.</summary>
    [Column("created_by")]
    public long CreatedBy { get; set; }

    /// <summary>The unique key of the store. (e.g. 1 is main store 0 is corporate)</summary>
    [Column("store_id")]
    public long StoreId { get; set; }

    /// <summary>The SDN list entry number, dictates which customer is on the sdn list.</summary>
    [Required]
    [Column("entnum")]
    public long SdnEntryId { get; set; }

    /// <summary>The customer ID of the matching person on the list (if known).</summary>
    [Column("customer_id")]
    public long CustomerId { get; set; }

    /// <summary>md5 of upper case first name. Zero if the name in not a real name.</summary>
    [Column("search_hash")]
    public string SearchHash { get; set; }

    /// <summary>The transaction header Id. (e.g. 2 is a test transaction)</summary>
    [Column("hdr_id")]
    public long HdrId { get; set; }

    /// <summary>The catchall for anything about the person.</summary>
    [Column("notes")]
    public string? Notes { get; set; }

    /// <summary>The customer profile log Id.</summary>
    [Column("log_id")]
    public long LogId { get; set; }

    /// <summary>The user Id of the person who matched the name.</summary>
    [Column("maker_id")]
    public long MakerId { get; set; }

    /// <summary>The match name of the OFAC whitelist.</summary>
    [Column("matchname")]
    public string MatchName { get; set; } = string.Empty;
}
#endregion
