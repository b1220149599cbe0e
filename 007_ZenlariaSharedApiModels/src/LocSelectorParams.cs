/*
 * Collects a user's location, ledger, loan model and staff filter choices, with single selections
 * as ints and multi-selections as strings.
 */
namespace Zenlaria.Shared.Api.Models;

public class LocSelectorParams
{
    public uint CompanyId { get; set; }
    public int SelectedState { get; set; }
    public int SelectedAcctLedger { get; set; }
    public int SelectedEntity { get; set; }
    public int SelectedZone { get; set; }
    public int SelectedDivision { get; set; }
    public int SelectedRegion { get; set; }
    public string SelectedRegions { get; set; }
    public int SelectedDistrict { get; set; }
    public string SelectedDistricts { get; set; }
    public int SelectedStore { get; set; }
    public string SelectedStores { get; set; }
    public int SelectedEmployee { get; set; }
    public int SelectedCcEmployee { get; set; }
    public string SelectedLoanModels { get; set; }

    //call center
    public int SelectedCcGroup { get; set; }
    public string SelectedCcEmployees { get; set; }

    // exclude CC group and employees because there is no location tied to there.
    public bool HasSelectedLocation()
    {
        // True when any of zone, division, region, district or store is nonzero. State, ledger,
        // entity, the plural string lists and the employee fields are ignored, so SelectedStores
        // set while SelectedStore is 0 still gives false.
        return (SelectedZone != 0 || SelectedDivision !=0 || SelectedRegion !=0 || SelectedDistrict != 0 || SelectedStore !=0);
    }
}
