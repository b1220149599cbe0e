/*
 * Maps customer_ext rows, each a string key and a string value stored for one customer within a
 * company.
 */
namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("customer_ext")]
    public class CustomerExtension
    {
        /// <summary>
        /// There is no Key attribute here, so Id acts as the key through the Id naming convention.
        /// </summary>
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("data_key")]
        public string DataKey { get; set; }

        [Column("data_value")]
        public string DataValue { get; set; }
    }
}
