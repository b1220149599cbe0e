/*
 * Maps a customer_timezones row holding a company id, a customer id, optional address, phone and
 * timezone ids, and an optional dateset value.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    [Table("customer_timezones")]
    public class CustomerTimezones
    {
        /// <summary>
        /// No Key attribute is set, so the key is left to mapping conventions or configuration
        /// rather than this class.
        /// </summary>
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("customer_addr_id")]
        public uint? CustomerAddressId { get; set; }

        [Column("customer_phone_id")]
        public uint? CustomerPhoneId { get; set; }

        [Column("timezone_id")]
        public uint? TimezoneId { get; set; }

        [Column("dateset")]
        public DateTime? DateSet { get; set; }
    }
}
