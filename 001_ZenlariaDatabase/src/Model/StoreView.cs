/*
 * Maps each row of store_view to one flat record per store: the store's own fields plus the names
 * and status flags of its zone, division, region and district. StoreId is the key. The TimezoneId
 * column also links to a ZenlariaTimeZone through the Timezone navigation.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Store View
    /// </summary>
    [Table("store_view")]
    public class StoreView
    {
        /// <summary>
        /// Company identifier.
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set; }

        /// <summary>
        /// Store identifier.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [Column("store_id")]
        public uint StoreId {get;set;}

        /// <summary>
        /// State identifier
        /// </summary>
        [Column("state_id")]
        public uint StateId {get; set;}

        /// <summary>
        /// Nullable, so a store may have no time zone; the Timezone navigation then has no row to
        /// point to.
        /// </summary>
        [Column("timezone_id")]
        public uint? TimezoneId {get;set;}

        [Column("corp_entity")]
        public uint CorporateEntityId {get;set;}

        [Column("store_num")]
        public uint? StoreNumber {get; set;}

        /// <summary>
        /// default! starts the string as null without a nullable warning; the mapper fills it from
        /// the column.
        /// </summary>
        [Column("city")]
        public string StoreCity { get; set; } = default!;

        /// <summary>
        /// The state abbreviation from store_state, which StoreListView maps as a string too.
        /// </summary>
        [Column("store_state")]
        public string StoreStateAbbreviation { get; set; }

        [Column("inet_only")]
        public bool IsInternetOnly { get; set; }
        
        /// <summary>
        /// Null when the row has no close date.
        /// </summary>
        [Column("close_date")]
        public DateOnly? ClosedDate { get; set; }

        [Column("status")]
        public bool? Status { get; set; }

        [Column("enable_central_servicing")]
        public bool IsCentralServicingEnabled { get; set; }

        [Column("store_name")]
        public string StoreName { get; set; } = default!;

        [Column("zone_id")]
        public uint ZoneId { get; set; }

        [Column("zone_name")]
        public string ZoneName {get; set;} = default!;

        [Column("zone_status")]
        public bool ZoneStatus {get;set;}

        [Column("division_id")]
        public uint DivisionId { get; set; }

        [Column("division_name")]
        public string DivisionName { get; set; } = default!;

        [Column("division_status")]
        public bool DivisionStatus { get; set; }

        [Column("region_id")]
        public uint RegionId { get; set; }

        [Column("region_name")]
        public string RegionName { get; set; } = default!;

        [Column("region_status")]
        public bool RegionStatus { get; set; }

        [Column("district_id")]
        public uint DistrictId { get; set; }

        /// <summary>
        /// Despite its name, this property holds the district's name, read from district_name.
        /// </summary>
        [Column("district_name")]
        public string DisplayName { get; set; } = default!;

        [Column("district_status")]
        public bool DistrictStatus { get; set; }

        /// <summary>
        /// A nullable int rather than a bool like the zone, division, region and district status
        /// flags, so callers compare its value instead of testing it as a flag.
        /// </summary>
        [Column("is_active")]
        public int? IsActive { get; set; }

        /// <summary>
        /// Resolved through TimezoneId; stays null when that id is null.
        /// </summary>
        [ForeignKey(nameof(TimezoneId))]
        public virtual ZenlariaTimeZone? Timezone { get; set; }
    }
}
