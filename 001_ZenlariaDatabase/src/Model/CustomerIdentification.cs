/*
 * Maps customer_id rows holding one identification document per row: its type, number, issuing
 * state and country, dates, verification option and visibility flags. Four navigation properties
 * resolve the option items, country and state from their id columns. Clone copies a row in memory.
 */
namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage, Table("customer_id")]
    public class CustomerIdentification
    {
        [Key, Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("type_id")]
        public uint TypeId { get; set; }

        /// <summary>
        /// TypeName date stores only the calendar day, so any time part of IdIssuedOnDate is not
        /// kept.
        /// </summary>
        [Column("id_issued_on_date", TypeName = "date")]
        public DateTime? IdIssuedOnDate { get; set; }

        [Column("id_num", TypeName = "varchar(32)")]
        public string? IdNumber { get; set; }

        [Column("id_zip", TypeName = "varchar(10)")]
        public string? IdZip { get; set; }

        /// <summary>
        /// IdStateId is not nullable, so every row carries a state id, while the State navigation
        /// below is nullable.
        /// </summary>
        [Column("id_state_id")]
        public uint IdStateId { get; set; }

        [Column("id_origin", TypeName = "varchar(32)")]
        public string? IdOrigin { get; set; }

        [Column("id_expiration_date", TypeName = "date")]
        public DateTime? IdExpirationDate { get; set; }

        /// <summary>
        /// The tinyint columns are read as bool, with 0 as false and non-zero as true.
        /// </summary>
        [Column("status", TypeName = "tinyint")]
        public bool Status { get; set; }

        [Column("is_hidden", TypeName = "tinyint")]
        public bool IsHidden { get; set; }

        [Column("country_id", TypeName = "int(10)")]
        public uint? CountryId { get; set; }

        [Column("id_verification_opt")]
        public uint IdVerificationOption { get; set; }

        [Column("created_dt")]
        public DateTime? CreatedDateTime { get; set; }

        /// <summary>
        /// Two navigations point to OptionItem, so each one names its own key property. Type pairs
        /// with TypeId and Verification pairs with IdVerificationOption.
        /// </summary>
        [ForeignKey("TypeId")]
        public OptionItem? Type { get; set; }

        [ForeignKey("IdVerificationOption")]
        public OptionItem? Verification { get; set; }

        [ForeignKey("CountryId")]
        public Country? Country { get; set; }

        [ForeignKey("IdStateId")]
        public State? State { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: Id is copied, and the Type, Verification, Country
        /// and State objects are shared with the original, not duplicated.
        /// </summary>
        public CustomerIdentification Clone()
        {
            return (CustomerIdentification)MemberwiseClone();
        }
    }
}
