/*
 * Maps zone_view rows, each flattening one zone, division, region and district combination into
 * ids, names and a bool status flag for each level.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

[Table("zone_view")]
public class ZoneView
{
    /// <summary>
    /// No property carries Key, and there is no store level. The name columns here match the
    /// unmapped ZoneName through DistrictName properties on the custom field classes.
    /// </summary>
    [Column("company_id")] public uint CompanyId { get; set; }
    /// <summary>
    /// Zone Info
    /// </summary>
    [Column("zone_id")] public uint ZoneId { get; set; }
    [Column("zone_name")] public string ZoneName { get; set; }
    [Column("zone_status")] public bool ZoneStatus { get; set; }

    /// <summary>
    /// Division Info
    /// </summary>
    [Column("division_id")] public uint DivisionId { get; set; }
    [Column("division_name")] public string DivisionName { get; set; }
    [Column("division_status")] public bool DivisionStatus { get; set; }

    /// <summary>
    /// Region Info
    /// </summary>
    [Column("region_id")] public uint RegionId { get; set; }
    [Column("region_name")] public string RegionName { get; set; }
    [Column("region_status")] public bool RegionStatus { get; set; }

    /// <summary>
    /// District Info
    /// </summary>
    [Column("district_id")] public uint DistrictId { get; set; }
    [Column("district_name")] public string DistrictName { get; set; }
    [Column("district_status")] public bool DistrictStatus { get; set; }
}
