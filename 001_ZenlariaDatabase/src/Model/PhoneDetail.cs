using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Represents the detailed information 
    /// about a customers' phone
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class PhoneDetail
    {
        /// <summary>
        /// The phone identifier
        /// </summary>
        [Column("phone_id")]
        [Key]
        public uint PhoneId { get; set; }
        /// <summary>
        /// The company identifier
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set; }

        /// <summary>
        /// The customer identifier
        /// </summary>
        [Column("customer_id")]
        public uint CustomerId { get; set; }

        /// <summary>
        /// The full name of the customer
        /// </summary>
        [Column("customer_name")]
        public string CustomerName { get; set; }

        /// <summary>
        /// The numeric idenitifer of the phone type
        /// </summary>
        [Column("phone_type_id")]
        public uint? PhoneType { get; set; }

        /// <summary>
        /// The numeric identifer of the phone 
        /// </summary>
        [Column("phone_number")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Identifies if the phone is primary
        /// </summary>
        [Column("is_primary")]
        public bool IsPrimary { get; set; }

        /// <summary>
        /// Identifies if the phone is restricted for calls
        /// </summary>
        [Column("dnc")]
        public bool IsDoNotCall { get; set; }

        /// <summary>
        /// Identifies if the phone is restricted for SMS texts
        /// </summary>
        [Column("dnt")]
        public bool IsDoNotText { get; set; }

        /// <summary>
        /// Identifies if the phone is reported as bad
        /// </summary>
        [Column("is_bad")]
        public bool IsBad { get; set; }
        
        /// <summary>
        /// The store identifier
        /// </summary>
        [Column("store_id")]
        public uint StoreId { get; set; }
    }
}
