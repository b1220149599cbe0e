/*
 * Maps customer_phone rows, one number per row for a customer, with a type id and flags for
 * primary, Dnc, Dnt, verified, bad, WhatsApp and hidden. Clone copies a row in memory.
 */
namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage, Table("customer_phone")]
    public class CustomerPhone
    {
        [Key, Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("type_id")]
        public uint? TypeId { get; set; }

        [Column("number")]
        public string Number { get; set; }

        [Column("is_primary")]
        public bool IsPrimary { get; set; }

        [Column("dnc")]
        public bool Dnc { get; set; }

        [Column("dnt")]
        public bool Dnt { get; set; }

        [Column("vbt_pin")]
        public string? VbtPin { get; set; }

        /// <summary>
        /// The is_vbt column is read into IsVerified. The Column attribute decides the mapping.
        /// </summary>
        [Column("is_vbt")]
        public bool IsVerified { get; set; }

        [Column("is_bad")]
        public bool IsBad { get; set; }

        [Column("is_whatsapp")]
        public bool IsWhatsapp { get; set; }

        [Column("is_hidden")]
        public bool IsHidden { get; set; }

        /// <summary>
        /// The shallow copy keeps Id. Every property is a value type or an immutable string, so the
        /// copy shares nothing mutable with the original.
        /// </summary>
        public CustomerPhone Clone()
        {
            return (CustomerPhone)MemberwiseClone();
        }
    }
}
