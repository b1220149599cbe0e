/*
 * Flattened store row for listings: ids, names, contact and address text, close date, and the
 * zone, division, region and district above the store, each as a nullable id plus a name string.
 */
namespace Zenlaria.Shared.Api.Models.Store
{
    public class StoreView
    {
        public uint Id { get; set; }
        /// <summary>
        /// StoreNum is a plain uint, so a missing store number reads as 0 here, unlike
        /// Store.StoreNumber.
        /// </summary>
        public uint StoreNum { get; set; }
        public string Name { get; set; } 
        public string StoreName { get; set; }
        public DateTime? CloseDate { get; set; }
        public uint? StateId { get; set; }
        public uint? ZoneId { get; set; }
        public string ZoneName { get; set; }
        public uint? DivisionId { get; set; }
        public string DivisionName { get; set; }
        public uint? RegionId { get; set; }
        public string Region { get; set; }
        public uint? DistrictId { get; set; }
        public string District { get; set; }
        public uint? CompanyId { get; set; }
        public string GlClassName { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Addr1 { get; set; }
        public string Addr2 { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string StateAbbrev { get; set; }
        public string StoreEmail { get; set; }
    }
}
