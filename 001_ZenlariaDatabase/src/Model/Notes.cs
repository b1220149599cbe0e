using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;
#region snippet Notes
/// <summary>Represents a record in the notes table.</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[ExcludeFromCodeCoverage]

[Table("notes")]
public class Notes
{
    /// <summary>Gets or sets the record id.</summary>
    [Key]
    [Column("id")]
    public uint NoteId { get; set; }

    /// <summary>Gets or sets the company id.</summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }

    /// <summary>Gets or sets the Store Id.</summary>
    [Column("store_id")]
    public uint? StoreId { get; set; }

    /// <summary>Gets or sets the User Id.</summary>
    [Column("user_id")]
    public uint? UserId { get; set; }

    /// <summary>Gets or sets the Record Id.</summary>
    [Column("record_id")]
    public uint RecordId { get; set; }

    /// <summary>Gets or sets the master Id.</summary>
    [Column("master_Id")]
    public uint? MasterId { get; set; }

    /// <summary>Gets or sets the note posted date and time.</summary>
    [Column("posted")]
    public DateTime? PostedDate { get; set; }

    /// <summary>Gets or sets the Note text.</summary>
    [Column("note")]
    public string? NoteText { get; set; }

    /// <summary>Gets or sets the option 1.</summary>
    [Column("opt1")]
    public string? Option1 { get; set; }

    /// <summary>Gets or sets whether option can be set to read.</summary>
    [Column("must_read")]
    public bool? MustRead { get; set; }

    /// <summary>Gets or sets the Note source id.</summary>
    [Column("note_source_id")]
    public uint? NoteSourceId { get; set; }

    /// <summary>Gets or sets the Note type id.</summary>
    [Column("note_type_id")]
    public uint? NoteTypeId { get; set; }

    /// <summary>Gets or sets the Is Outstanding.</summary>
    [Column("is_outstanding")]
    public bool IsOutstanding { get; set; }

    /// <summary>Gets or sets the Title.</summary>
    [Column("title")]
    public string? Title { get; set; }

    /// <summary>Gets or sets the ip address.</summary>
    [Column("ip_address")]
    public string? IpAddress { get; set; }

    #region snippet ASPBogus
    // This property is added, to get UserName along with note details
    /// <summary>Gets or sets the navigation property for User.</summary>
    [ForeignKey(nameof(UserId))]
    public virtual User? User { get; set; }
    #endregion
}
#endregion
