/*
 * Names a zone, division, region, district and store, and maps each custom field category to a
 * list of uint ids; the map starts empty.
 */
using System.Collections.Generic;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CustomFields
{
    public class GetValuesForRecordRequest
    {
        public uint ZoneId { get; set; }

        public uint DivisionId { get; set; }

        public uint RegionId { get; set; }

        public uint DistrictId { get; set; }

        public uint StoreId { get; set; }

        public Dictionary<CustomFieldCategory, List<uint>> Categories { get; set; } = new Dictionary<CustomFieldCategory, List<uint>>();
    }
}
