/*
 * Holds one flat customer search row with name, ssn, type, birthdate, store, status and employer
 * columns. There is no Table attribute, so the Column names alone define what each property reads.
 * Almost every value is nullable, so a row may fill only the key.
 */
namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    public class CustomerSearchResult
    {
        [Key, Column("id")]
        public uint Id { get; set; }
        [Column("company_id")]
        public uint? CompanyId { get; set; }
        [Column("full_name")]
        public string? FullName { get; set; }
        [Column("ssn")]
        public string? Ssn { get; set; }
        [Column("customer_type")]
        public string? CustomerType { get; set; }
        [Column("birthdate")]
        public DateTime? Birthdate { get; set; }
        [Column("store_id")]
        public uint? StoreId { get; set; }
        [Column("store_name")]
        public string? StoreName { get; set; }
        /// <summary>
        /// store_num is read as a string here, while CustomerFuzzySearch reads the same column name
        /// as a nullable uint.
        /// </summary>
        [Column("store_num")]
        public string? StoreNum { get; set; }
        [Column("customer_status")]
        public string? CustomerStatus { get; set; }
        /// <summary>
        /// New instances start with an empty string rather than null. A value read for
        /// employer_name replaces it.
        /// </summary>
        [Column("employer_name")]
        public string? EmployerName { get; set; } = string.Empty;
    }
}
