using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;
/// <summary>
/// Keyed on the transaction item id, so an item can be queued at most once.
/// </summary>
[Table("disbursement_queue")]
public class DisbursementQueue
{
    [Column("trans_item_id")]
    [Key]
    public uint TransactionItemId { get; set; }

    [Column("created_utc")]
    public DateTime CreatedOnUTC { get; set; }

    /// <summary>
    /// Stays null until the item is disbursed. It should be set together with IsComplete.
    /// </summary>
    [Column("completed_at_utc")]
    public DateTime? CompletedOnUTC { get; set; }

    /// <summary>
    /// Indicates if item has been disbursed
    /// </summary>
    [Column("is_complete")]
    public bool IsComplete { get; set; }

    /// <summary>
    /// Null if queued from cashiering UI by customer
    /// </summary>
    [Column("completed_user_id")]
    public uint? CompletedByUserId { get; set; }
}
