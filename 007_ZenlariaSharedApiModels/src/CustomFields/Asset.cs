/*
 * Carries one asset's loan and asset ids, managing and marketing AO ids and names, sub type, sale
 * key and pool code; all are strings starting null. AssetUpdate tracks its update flags by these
 * same fields.
 */
namespace Zenlaria.Shared.Api.Models.CustomFields
{
    public class Asset
    {
        public string LoanId { get; set; }
        public string AssetId { get; set; }
        public string ManagingAoId { get; set; }
        public string ManagingAoName { get; set; }
        public string MarketingAoId { get; set; }
        public string MarketingAoName { get; set; }
        public string AssetSubTypeCode { get; set; }
        public string AssetSubTypeDesc { get; set; }
        public string SaleKey { get; set; }
        public string PoolCode { get; set; }
        public string PoolCodeDesc { get; set; }
    }
}
