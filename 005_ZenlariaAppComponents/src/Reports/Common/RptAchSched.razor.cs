/*
 * Blazor component that loads ACH schedule rows for one report when it initializes and holds them
 * for a paged grid. OnInitializedAsync calls LoadData, which hands the injected report service
 * this report's id and then asks it for schedules using the report's filters. isBusy starts true
 * and is cleared only when a non-null list arrives. Page size and printing are handled by separate
 * small methods.
 */
using Flurl.Util;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using Serilog;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Reports;
using Zenlaria.Shared.Api.Models.Reports.Common;

namespace Zenlaria.App.Components.Reports.Common;

public partial class RptAchSched : ComponentBase
{
    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = default!;

    [Inject] private IReportService ReportService { get; set; } = default!;

    [Parameter]
    public ReportDefinition Report { get; set; } = default!;

    public List<RptAchSchedData> ReportData { get; set; }
    private bool isBusy { get; set; } = true;

    private int pageSize = 10;
    private int[] pageSizeOptions = { 10, 20, 50, 100 };

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
        isBusy = true;
        await LoadData();
        StateHasChanged();
    }

    protected async Task LoadData()
    {
        try
        {
            // Assigned before GetAchSchedules so the service holds this report's id when the fetch
            // runs.
            ReportService.ReportId = Report.Id;

            //Reset class object to empty list
            ReportData = new();

            //Go call API data
            var data = await ReportService.GetAchSchedules(Report.RptFilters);

            ReportData = data;

            // Only a non-null result hides the loading indicator, so null leaves it
            // showing. This also keeps the markup's ReportData.Count check from running on null.
            if (ReportData != null) isBusy = false;
        }
        catch (Exception ex)
        {
            Console.WriteLine("An error occurred loading Ach Schedule Report data: " + ex.Message);
            // Rethrown after logging, so the failure reaches OnInitializedAsync and isBusy stays
            // true.
            throw;
        }
    }

    /// <summary>
    /// Writes the value's ToString text, or the literal "NULL" when the value is null.
    /// </summary>
    private RenderFragment RenderValue(object value) => builder =>
    {
        if (value == null)
        {
            builder.AddContent(0, "NULL");
        }
        else
        {
            builder.AddContent(0, value.ToString());
        }
    };

    private void RowsDropDownValueChanged(int newValue)
    {
        // Only stores the chosen size; data is not reloaded here.
        pageSize = newValue;
    }

    protected async Task PrintGrid()
    {
        // Calls the browser's global print function through JS interop, so the whole page is
        // printed.
        await JSRuntime.InvokeVoidAsync("print");
    }
}
