using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Represents a partner location
    /// </summary>
    [Table("partner_location")]
    [ExcludeFromCodeCoverage]
    public class PartnerLocation
    {
        /// <summary>
        /// The unique identifier
        /// </summary>
        [Column("id")]
        [Key]
        public uint Id { get; set; } = default;

        /// <summary>
        /// The company identifier
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set; } = default;

        /// <summary>
        /// The partner identifier
        /// </summary>
        [Column("partner_id")]
        public uint PartnerId { get; set; } = default;

        /// <summary>
        /// The identified store identifier
        /// </summary>
        [Column("identified_store_id")]
        public int IdentifiedStoreId { get; set; }

        /// <summary>
        /// The name
        /// </summary>
        [Column("name")]
        public string Name { get; set; } = default!;

        /// <summary>
        /// The address line 1
        /// </summary>
        [Column("addr1")]
        public string Addr1 { get; set; } = default!;

        /// <summary>
        /// The address line 2
        /// </summary>
        [Column("addr2")]
        public string Addr2 { get; set; } = default!;

        /// <summary>
        /// The city
        /// </summary>
        [Column("city")]
        public string City { get; set; } = default!;

        /// <summary>
        /// The state identifier
        /// </summary>
        [Column("state_id")]
        public int StateId { get; set; } = default;

        /// <summary>
        /// The zip code
        /// </summary>
        [Column("zip")]
        public string Zip { get; set; } = default!;

        /// <summary>
        /// The phone number
        /// </summary>
        [Column("phone")]
        public string Phone { get; set; } = default!;

        /// <summary>
        /// The manager
        /// </summary>
        [Column("manager")]
        public string Manager { get; set; } = default!;

        /// <summary>
        /// The email address
        /// </summary>
        [Column("email")]
        public string Email { get; set; } = default!;

        /// <summary>
        /// The is enabled flag
        /// </summary>
        [Column("status")]
        public bool IsActive { get; set; } = default;
    }
}
