/*
 * Maps one row of customer_expense: an amount tied to a customer and, optionally, to an option
 * item. It also carries an enabled flag and created and modified audit columns.
 */
namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("customer_expense")]
    public class CustomerExpense
    {
        [Key, Column("id")]
        public uint CustomerExpenseId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("option_id")]
        public uint? OptionId { get; set; }

        /// <summary>
        /// Amount is nullable, so a row can exist with no amount stored.
        /// </summary>
        [Column("amount")]
        public decimal? Amount { get; set; }

        [Column("is_enabled")]
        public bool? IsEnabled { get; set; }

        [Column("created_by_id")]
        public uint? CreatedBy { get; set; }

        [Column("created_datetime")]
        public DateTime? DateCreated { get; set; }

        [Column("modified_by_id")]
        public uint? ModifiedBy { get; set; }

        [Column("modified_datetime")]
        public DateTime? DateModified { get; set; }

        /// <summary>
        /// The attribute names OptionId as the key for this navigation. Because OptionId is
        /// nullable, an expense may have no option item, and OptionItem is then null.
        /// </summary>
        [ForeignKey("OptionId")]
        public OptionItem OptionItem { get; set; }
    }
}
