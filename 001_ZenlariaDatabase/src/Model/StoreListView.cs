/*
 * Maps a read-only flattened row that joins a store to its zone, division, region and district,
 * naming each level by both id and name. The state comes as an abbreviation string instead of an
 * id lookup. Id is marked as the key. Every grouping id is nullable, so a store can appear without
 * any level of the hierarchy.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    //
    // Summary:
    //     Flattened store list for UI to show a list of stores in a district
    public class StoreListView
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        /// <summary>
        /// StoreNum is a non-nullable uint here, while Store.StoreNumber allows null.
        /// </summary>
        [Column("store_num")]
        public uint StoreNum { get; set; }

        /// <summary>
        /// Name and StoreName come from two separate columns, name and store_name, and may hold
        /// different text.
        /// </summary>
        [Column("name")]
        public string Name { get; set; }

        [Column("store_name")]
        public string StoreName { get; set; }

        [Column("close_date")]
        public DateTime? CloseDate { get; set; }

        [Column("state_id")]
        public uint? StateId { get; set; }

        /// <summary>
        /// The zone, division, region and district ids are all nullable, so each level's name can
        /// also be empty when the store is not assigned to it.
        /// </summary>
        [Column("zone_id")]
        public uint? ZoneId { get; set; }

        [Column("zone_name")]
        public string ZoneName { get; set; }

        [Column("division_id")]
        public uint? DivisionId { get; set; }

        [Column("division_name")]
        public string DivisionName { get; set; }

        [Column("region_id")]
        public uint? RegionId { get; set; }

        [Column("region")]
        public string Region { get; set; }

        [Column("district_id")]
        public uint? DistrictId { get; set; }

        [Column("district")]
        public string District { get; set; }

        [Column("company_id")]
        public uint? CompanyId { get; set; }

        [Column("gl_class_name")]
        public string GlClassName { get; set; }

        [Column("phone")]
        public string Phone { get; set; }

        [Column("fax")]
        public string Fax { get; set; }

        [Column("addr1")]
        public string Addr1 { get; set; }

        [Column("addr2")]
        public string Addr2 { get; set; }

        [Column("city")]
        public string City { get; set; }

        [Column("zip")]
        public string Zip { get; set; }

        /// <summary>
        /// The store_state column supplies the state abbreviation as text, so no join to State is
        /// needed to display it.
        /// </summary>
        [Column("store_state")]
        public string StateAbbrev { get; set; }

        [Column("store_email")]
        public string StoreEmail { get; set; }
    }
}
