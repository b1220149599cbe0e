/*
 * Maps one period of a customer's military record: its start and end dates, an active flag, and
 * created and updated timestamps, scoped by company.
 */
namespace Zenlaria.Database.Model
{
    public class CustomerMilitary
    {
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        /// <summary>
        /// The user_id column is read into a property named StoreId. The Column attribute decides
        /// the mapping, not the property name.
        /// </summary>
        [Column("user_id")]
        public uint? StoreId { get; set; }

        [Column("customer_id")]
        public uint? CustomerId { get; set; }

        [Column("created_dt")]
        public DateTime CreatedDate { get; set; }

        [Column("updated_dt")]
        public DateTime UpdatedDate { get; set; }

        /// <summary>
        /// StartDate and EndDate are not nullable, so every row must hold both dates.
        /// </summary>
        [Column("start_date")]
        public DateTime StartDate { get; set; }

        [Column("end_date")]
        public DateTime EndDate { get; set; }

        [Column("is_active")]
        public bool IsActive { get; set; }
    }
}
