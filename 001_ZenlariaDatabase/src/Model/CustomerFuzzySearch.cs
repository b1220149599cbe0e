/*
 * Describes one flat row of fuzzy customer search output, combining identity, store, status,
 * contact, address and profile image columns. There is no Table attribute, so the Column names
 * alone define which result columns each property reads. The Key on Id gives every row an
 * identity.
 */
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Database.Model
{
    public class CustomerFuzzySearch
    {
        [Key, Column("id")]
        public uint Id { get; set; }
        [Column("company_id")]
        public uint CompanyId { get; set; }
        [Column("full_name")]
        public string FullName { get; set; }
        [Column("ssn")]
        public string Ssn { get; set; }
        /// <summary>
        /// The enum is read from the integer nin_type_id value by its underlying number.
        /// </summary>
        [Column("nin_type_id")]
        public NINType NINType { get; set; }
        [Column("customer_type")]
        public string CustomerType { get; set; }
        [Column("birthdate")]
        public DateTime? Birthdate { get; set; }
        [Column("store_id")]
        public uint? StoreId { get; set; }
        [Column("store_name")]
        public string? StoreName { get; set; }
        /// <summary>
        /// This model reads store_num as a nullable number, while CustomerSearchResult reads the
        /// same column name as a string.
        /// </summary>
        [Column("store_num")]
        public uint? StoreNum { get; set; }
        [Column("customer_status")]
        public string? CustomerStatus { get; set; }
        [Column("is_by_reference")]
        public bool IsByReference { get; set; }
        [Column("phone_number")]
        public string PhoneNumber { get; set; }
        [Column("email_address")]
        public string EmailAddress { get; set; }
        [Column("full_address")]
        public string FullAddress { get; set; }
        /// <summary>
        /// Image data is held as a string, so any binary content has to arrive already encoded as
        /// text.
        /// </summary>
        [Column("image_data")]
        public string? ProfileImageData { get; set; }
        /// <summary>
        /// created_date is mapped to the profile picture's creation time. It is null when no
        /// picture row supplies it.
        /// </summary>
        [Column("created_date")]
        public DateTime? ProfilePictureCreatedDate { get; set; }
        [Column("is_obj_store")]
        public bool? IsObjectStore { get; set; }
    }
}
