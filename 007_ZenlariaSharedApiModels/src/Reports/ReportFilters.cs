/*
 * Holds the filter choices for a report: company, single selected ids for each location level,
 * string fields for multiple regions, districts, stores and loan models, a status flag, a sort,
 * and date ranges kept as strings. HasSelectedLocation checks only the single-id location fields.
 */
namespace Zenlaria.Shared.Api.Models.Reports
{
    public class ReportFilters
    {
        public uint CompanyId {get;set;}
        public int SelectedState {get;set;}
        public int SelectedAccountLedger {get;set;}
        public int SelectedEntity { get; set; }
        public int SelectedZone {get;set;}
        public int SelectedDivision {get;set;}
        public int SelectedRegion {get;set;}
        public string SelectedRegions { get; set; }
        public int SelectedDistrict {get;set;}
        public string SelectedDistricts { get; set; }
        public int SelectedStore {get;set;}
        public string SelectedStores { get; set; }
        public int SelectedEmployee {get; set;}
        public int SelectedCcEmployee { get; set; }
        public string SelectedLoanModels { get; set; }
        public int StatusFlag { get; set; }
        public string Sort { get; set; }
        public string AsOfDate { get; set; }
        public string CreatedDateBegin { get; set; }
        public string CreatedDateEnd { get; set; }
        public string SendDateBegin { get; set; }
        public string SendDateEnd { get; set; }
        public string EeDateBegin { get; set; }
        public string EeDateEnd { get; set; }

        public bool HasSelectedLocation()
        {
            // Zero means no selection. The result ignores SelectedRegions, SelectedDistricts,
            // SelectedStores, state, entity and employee, so SelectedStores set with SelectedStore
            // 0 and the other four ids 0 gives false. SelectedRegion 5 alone gives true.
            return SelectedZone != 0 || SelectedDivision != 0 || SelectedRegion != 0 || SelectedDistrict != 0 || SelectedStore != 0;
        }
    }
}
