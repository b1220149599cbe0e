/*
 * Serves the report page inside the empty layout, reading a report id and an optional query id
 * from the path, plus filter values from short query-string keys. On initialization it copies
 * every filter into one dictionary keyed by full property names. Integer filters and Sort are
 * copied as they arrive, and may be null. Date strings have null turned into an empty string and
 * are then URL-unescaped.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;


namespace Zenlaria.App.Lms.Pages.Reports;

[Layout(typeof(Shared.EmptyLayout))]
[Route("/reports/report/{ReportId:int}/{QueryId:int}")]
[Route("/reports/report/{ReportId:int}")]
public partial class Report
{
    [Parameter] public int ReportId { get; set; }
    /// <summary>
    /// This is a non-nullable int, so under the route without a query id it keeps its default of 0.
    /// </summary>
    [Parameter] public int QueryId { get; set; }
    /// <summary>
    /// Each short query key, such as "alid", fills the matching property, and an absent key leaves
    /// it null.
    /// </summary>
    [SupplyParameterFromQuery(Name = "alid")] [Parameter] public int? AcctLedgerId { get; set; }
    [SupplyParameterFromQuery(Name = "ceid")] [Parameter] public int? CorpEntityId { get; set; }
    [SupplyParameterFromQuery(Name = "zid")] [Parameter] public int? ZoneId { get; set; }
    [SupplyParameterFromQuery(Name = "dvid")] [Parameter] public int? DivisionId { get; set; }
    [SupplyParameterFromQuery(Name = "rid")] [Parameter] public int? RegionId { get; set; }
    [SupplyParameterFromQuery(Name = "did")] [Parameter] public int? DistrictId { get; set; }
    [SupplyParameterFromQuery(Name = "sid")] [Parameter] public int? StoreId { get; set; }
    [SupplyParameterFromQuery(Name = "eid")] [Parameter] public int? EmployeeId { get; set; }
    [SupplyParameterFromQuery(Name = "grp")] [Parameter] public int? CcGroupId { get; set; }
    [SupplyParameterFromQuery(Name = "ccemp")] [Parameter] public int? CcEmployeeId { get; set; }
    [SupplyParameterFromQuery(Name = "sf")] [Parameter] public int? StatusFlag { get; set; }
    [SupplyParameterFromQuery(Name = "sort")] [Parameter] public string? Sort { get; set; }
    /// <summary>
    /// Date values stay strings here and are unescaped only when they are copied into the
    /// dictionary.
    /// </summary>
    [SupplyParameterFromQuery(Name = "asof")] [Parameter] public string? AsOfDate { get; set; }

    [SupplyParameterFromQuery(Name = "cdteb")]
    [Parameter]
    public string? CreatedDateBegin { get; set; }

    [SupplyParameterFromQuery(Name = "cdted")]
    [Parameter]
    public string? CreatedDateEnd { get; set; }

    [SupplyParameterFromQuery(Name = "sdteb")]
    [Parameter]
    public string? SendDateBegin { get; set; }

    [SupplyParameterFromQuery(Name = "sdted")]
    [Parameter]
    public string? SendDateEnd { get; set; }

    [SupplyParameterFromQuery(Name = "edteb")]
    [Parameter]
    public string? EeDateBegin { get; set; }

    [SupplyParameterFromQuery(Name = "edted")]
    [Parameter]
    public string? EeDateEnd { get; set; }

    /// <summary>
    /// Keys are property names rather than query keys, and values are boxed, so a missing integer
    /// filter is stored as a null entry.
    /// </summary>
    private readonly Dictionary<string, object?> queryStringParams = new();

    protected override async Task OnInitializedAsync()
    {
        // Add throws on a duplicate key. Filling the dictionary here works because
        // OnInitializedAsync runs once per component instance.
        queryStringParams.Add("AcctLedgerId", AcctLedgerId);
        queryStringParams.Add("CorpEntityId", CorpEntityId);
        queryStringParams.Add("ZoneId", ZoneId);
        queryStringParams.Add("DivisionId", DivisionId);
        queryStringParams.Add("RegionId", RegionId);
        queryStringParams.Add("DistrictId", DistrictId);
        queryStringParams.Add("StoreId", StoreId);
        queryStringParams.Add("EmployeeId", EmployeeId);
        queryStringParams.Add("CcGroupId", CcGroupId);
        queryStringParams.Add("CcEmployeeId", CcEmployeeId);
        queryStringParams.Add("StatusFlag", StatusFlag);
        queryStringParams.Add("Sort", Sort);
        // ?? turns a missing value into "", so the date entries are never null. For example,
        // "a%20b" becomes "a b".
        queryStringParams.Add("AsOfDate", Uri.UnescapeDataString(AsOfDate ?? string.Empty));
        queryStringParams.Add("CreatedDateBegin", Uri.UnescapeDataString(CreatedDateBegin ?? string.Empty));
        queryStringParams.Add("CreatedDateEnd", Uri.UnescapeDataString(CreatedDateEnd ?? string.Empty));
        queryStringParams.Add("SendDateBegin", Uri.UnescapeDataString(SendDateBegin ?? string.Empty));
        queryStringParams.Add("SendDateEnd", Uri.UnescapeDataString(SendDateEnd ?? string.Empty));
        queryStringParams.Add("EeDateBegin", Uri.UnescapeDataString(EeDateBegin ?? string.Empty));
        queryStringParams.Add("EeDateEnd", Uri.UnescapeDataString(EeDateEnd ?? string.Empty));

        // Nothing is awaited, so the method finishes synchronously after asking for a re-render.
        StateHasChanged();
    }
}
