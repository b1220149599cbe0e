using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

/// <summary>
/// Class CommTextIn.
/// </summary>
[Table("comm_text_in")]
public class CommTextIn
{
    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    [Key]
    [Column("id")]
    public uint Id { get; set; }
    /// <summary>
    /// Gets or sets the company identifier.
    /// </summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }
    /// <summary>
    /// Gets or sets the customer identifier.
    /// </summary>
    [Column("customer_id")]
    public uint CustomerId { get; set; }
    /// <summary>
    /// Gets or sets the customer phone identifier.
    /// </summary>
    [Column("customer_phone_id")]
    public uint CustomerPhoneId { get; set; }
    /// <summary>
    /// Gets or sets the store identifier.
    /// </summary>
    [Column("store_id")]
    public uint StoreId { get; set; }
    /// <summary>
    /// Gets or sets the post date.
    /// </summary>
    [Column("post_dt")]
    public DateTime PostDate { get; set; }
    /// <summary>
    /// Gets or sets the unique identifier.
    /// </summary>
    [Column("unique_id")]
    public string UniqueId { get; set; }
    /// <summary>
    /// Gets or sets the definition keyword.
    /// </summary>
    [Column("def_keyword")]
    public string DefKeyword { get; set; }
    /// <summary>
    /// Gets or sets the keyword.
    /// </summary>
    [Column("keyword")]
    public string Keyword { get; set; }
    /// <summary>
    /// Gets or sets the phone.
    /// </summary>
    [Column("phone")]
    public string Phone { get; set; }
    /// <summary>
    /// Gets or sets the code.
    /// </summary>
    [Column("code")]
    public string Code { get; set; }
    /// <summary>
    /// Gets or sets the short code.
    /// </summary>
    [Column("shortcode")]
    public string ShortCode { get; set; }
    /// <summary>
    /// Gets or sets the message.
    /// </summary>
    [Column("msg")]
    public string Message { get; set; }
    /// <summary>
    /// Gets or sets the carrier.
    /// </summary>
    [Column("carrier")]
    public string Carrier { get; set; }
    /// <summary>
    /// Gets or sets the title.
    /// </summary>
    [Column("title")]
    public string Title { get; set; }
    /// <summary>
    /// Gets or sets the p group.
    /// </summary>
    [Column("p_group")]
    public string PGroup { get; set; }
    /// <summary>
    /// Gets or sets the note.
    /// </summary>
    [Column("note")]
    public string Note { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether it is unread.
    /// </summary>
    [Column("unread")]
    public bool Unread { get; set; }
    /// <summary>
    /// Gets or sets the read date.
    /// </summary>
    [Column("read_dt")]
    public DateTime? ReadDate { get; set; }
    /// <summary>
    /// Gets or sets the read by.
    /// </summary>
    [Column("read_by")]
    public uint ReadBy { get; set; }
}
