/*
 * Maps customer_prop_addl_info rows: an option and comment recorded for one customer property,
 * linked to its CustomerVehicle.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage, Table("customer_prop_addl_info")]
    public class CustomerPropertyAdditionalInfo
    {
        [Column("id")]
        public int Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("property_id")]
        public uint PropertyId { get; set; }

        [Column("opt_item_id")]
        public int OptItemId { get; set; }

        [Column("option")]
        public int Option { get; set; }

        [Column("comment")]
        public string? Comment { get; set; }


        /// <summary>
        /// PropertyId is the key that links each row to its vehicle. The navigation is virtual, so
        /// lazy-loading proxies can fill it when they are enabled.
        /// </summary>
        [ForeignKey("PropertyId")]
        public virtual CustomerVehicle CustomerVehicle { get; set; }
    }
}
