/*
 * Maps customer_spouse rows: one spouse's name and postal address, tied to a customer and a
 * workflow id, with an active flag.
 */
namespace Zenlaria.Database.Model
{
    [Table("customer_spouse")]
    [ExcludeFromCodeCoverage]
    public class CustomerSpouse
    {
        [Key, Column("id")]
        public uint CustomerSpouseId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        /// <summary>
        /// The varchar lengths limit stored text: 64 characters for the names and address, and 48
        /// for the city.
        /// </summary>
        [Column("first_name", TypeName = "varchar(64)")]
        public string FirstName { get; set; }

        [Column("last_name", TypeName = "varchar(64)")]
        public string LastName { get; set; }

        [Column("address", TypeName = "varchar(64)")]
        public string Address { get; set; }

        [Column("city", TypeName = "varchar(48)")]
        public string City { get; set; }

        [Column("state_id")]
        public uint StateId { get; set; }

        /// <summary>
        /// varchar(10) fits a nine-digit postal code with its hyphen, for example "12345-6789",
        /// which is 10 characters.
        /// </summary>
        [Column("postal_code", TypeName = "varchar(10)")]
        public string PostalCode { get; set; }

        /// <summary>
        /// The lead_id column is read into WorkflowId. The Column attribute decides the mapping.
        /// </summary>
        [Column("lead_id")]
        public uint WorkflowId { get; set; }

        [Column("is_active")]
        public bool IsActive { get; set; }
    }
}
