/*
 * Builds one standard report page. On initialization it creates a ReportDefinition for ReportId,
 * attaches the current user, copies query-string values into report filters and resolves the
 * header and footer text. It then renders header, body and footer components around that
 * definition. Report is the shared state that each loading step fills in and that each rendered
 * child receives. While loading, BuildRenderTree shows only a spinner.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Reports.Common;
using Zenlaria.Shared.Api.Models.Reports;

namespace Zenlaria.App.Components.Reports
{
    public class StandardReport : ComponentBase
    {
        private const string LoadingMarkup = "<div class=\"d-flex justify-content-center\" style=\"margin: 0 auto; width: fit-content;\"><div class=\"gradient-border-mask\" style=\"width: 5rem; height: 5rem; margin: .5rem auto; filter: drop-shadow(2px 2px 5px #222222);\"></div></div>";

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        [Inject]
        private IReportService ReportService { get; set; }

        [Inject]
        private IUserService UserService { get; set; }

        /// <summary>
        /// Raw query-string values; LoadReport hands them to Report.SetQueryStringValues before any
        /// filter reads them.
        /// </summary>
        [Parameter]
        public Dictionary<string, object> QueryStringParams { get; set; }

        [Parameter]
        public int ReportId { get; set; }

        /// <summary>
        /// Init component.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Blazor can render while the awaits below are pending, so this flag keeps
            // BuildRenderTree on the spinner until Report is filled in.
            isLoading = true;
            await base.OnInitializedAsync();
            Report = new ReportDefinition
            {
                Id = Convert.ToUInt32(ReportId),
                QueryStringValues = new Dictionary<string, object>()
            };
            // The user must be loaded before LoadReport, because LoadFilters reads User.CompanyId
            // and ConfigureHeader reads User.CompanyName.
            Report.User = await UserService.GetUser();
            await LoadReport();
            isLoading = false;
            StateHasChanged();
        }

        /// <summary>
        /// InitFilters must come first because LoadFilters writes into RptFilters. ConfigureHeader
        /// comes after LoadFilters because it reads the Selected values that LoadFilters set.
        /// </summary>
        private async Task LoadReport()
        {
            Report.SetQueryStringValues(QueryStringParams);
            await InitFilters();
            await LoadFilters();
            await ConfigureHeader();
            await ConfigureFooter();
        }

        private bool isLoading { get; set; } = true;

        /// <summary>
        /// Created in OnInitializedAsync and passed to ReportHeader, RptAchSched and ReportFooter.
        /// It is null before initialization, when only the spinner renders.
        /// </summary>
        public ReportDefinition Report;

        /// <summary>
        /// Each call asks ReportService to set one named property on RptFilters from a query-string
        /// value. Indexing requires every listed key to exist in QueryStringValues at this point; a
        /// missing key raises KeyNotFoundException.
        /// </summary>
        private async Task LoadFilters()
        {
            // CompanyId comes from the loaded user rather than from the query string, cast to int.
            await ReportService.TrySetProperty(Report.RptFilters, "CompanyId", (int)Report.User.CompanyId.Value);
            await ReportService.TrySetProperty(Report.RptFilters, "SelectedAccountLedger", Report.QueryStringValues["AcctLedgerId"]);
            await ReportService.TrySetProperty(Report.RptFilters, "SelectedEntity", Report.QueryStringValues["CorpEntityId"]);
            await ReportService.TrySetProperty(Report.RptFilters, "SelectedZone", Report.QueryStringValues["ZoneId"]);
            await ReportService.TrySetProperty(Report.RptFilters, "SelectedDivision", Report.QueryStringValues["DivisionId"]);
            await ReportService.TrySetProperty(Report.RptFilters, "SelectedRegion", Report.QueryStringValues["RegionId"]);
            await ReportService.TrySetProperty(Report.RptFilters, "SelectedDistrict", Report.QueryStringValues["DistrictId"]);
            await ReportService.TrySetProperty(Report.RptFilters, "SelectedStore", Report.QueryStringValues["StoreId"]);
            await ReportService.TrySetProperty(Report.RptFilters, "SelectedEmployee", Report.QueryStringValues["EmployeeId"]);
            await ReportService.TrySetProperty(Report.RptFilters, "SelectedCcEmployee", Report.QueryStringValues["CcEmployeeId"]);
            await ReportService.TrySetProperty(Report.RptFilters, "StatusFlag", Report.QueryStringValues["StatusFlag"]);
            await ReportService.TrySetProperty(Report.RptFilters, "Sort", Report.QueryStringValues["Sort"]);
            await ReportService.TrySetProperty(Report.RptFilters, "AsOfDate", Report.QueryStringValues["AsOfDate"]);
            await ReportService.TrySetProperty(Report.RptFilters, "CreatedDateBegin", Report.QueryStringValues["CreatedDateBegin"]);
            await ReportService.TrySetProperty(Report.RptFilters, "CreatedDateEnd", Report.QueryStringValues["CreatedDateEnd"]);
            await ReportService.TrySetProperty(Report.RptFilters, "SendDateBegin", Report.QueryStringValues["SendDateBegin"]);
            await ReportService.TrySetProperty(Report.RptFilters, "SendDateEnd", Report.QueryStringValues["SendDateEnd"]);
            await ReportService.TrySetProperty(Report.RptFilters, "EeDateBegin", Report.QueryStringValues["EeDateBegin"]);
            await ReportService.TrySetProperty(Report.RptFilters, "EeDateEnd", Report.QueryStringValues["EeDateEnd"]);
        }

        private async Task InitFilters()
        {
            // Zero is the default meaning no selection. ConfigureHeader relies on it to skip name
            // lookups for filters that are still zero.
            Report.RptFilters = new ReportFilters
            {
                CompanyId = 0,
                SelectedState = 0,
                SelectedAccountLedger = 0,
                SelectedEntity = 0,
                SelectedZone = 0,
                SelectedDivision = 0,
                SelectedRegion = 0,
                SelectedDistrict = 0,
                SelectedStore = 0,
                SelectedEmployee = 0,
                SelectedCcEmployee = 0,
            };
        }

        private async Task ConfigureHeader()
        {
            // The title is the same whatever ReportId is.
            Report.Title = "ACH Schedule Report";
            Report.CompanyName = Report.User.CompanyName;
            if (Report.RptFilters.SelectedRegion != 0)
            {
                // Region and district names are resolved through the same service method, each
                // from its own filter id.
                Report.RegionName = await ReportService.GetRegionOrDistrictName(Report.RptFilters.SelectedRegion);
            }
            if (Report.RptFilters.SelectedDistrict != 0)
            {
                Report.DistrictName = await ReportService.GetRegionOrDistrictName(Report.RptFilters.SelectedDistrict);
            }
            if (Report.RptFilters.SelectedStore != 0)
            {
                Report.StoreName = await ReportService.GetStoreName(Report.RptFilters.SelectedStore);
            }
            if (Report.RptFilters.SelectedEmployee != 0)
            {
                Report.EmployeeName = await ReportService.GetEmployeeName(Report.RptFilters.SelectedEmployee);
            }
        }

        private async Task ConfigureFooter()
        {
            // The localized Reportrundate label is followed by the current local time in the
            // current culture's "F" full date/time pattern.
            Report.FooterLeft = string.Format("{0}: {1}", Lang["Reportrundate"], DateTime.Now.ToString("F"));
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Returning early renders only the spinner, so no child component sees a half-filled
            // Report.
            if (isLoading)
            {
                builder.AddMarkupContent(0, LoadingMarkup);
                return;
            }

            AddLayoutSection(builder, 1, content =>
            {
                content.OpenComponent<ReportHeader>(0);
                content.AddAttribute(1, "Report", Report);
                content.CloseComponent();
            });

            // Only ReportId 70 maps to a body component. Any other id renders an error line, and
            // the header and footer still render around it.
            if (ReportId == 70)
            {
                AddLayoutSection(builder, 2, content =>
                {
                    content.OpenComponent<RptAchSched>(0);
                    content.AddAttribute(1, "Report", Report);
                    content.CloseComponent();
                });
            }
            else
            {
                builder.AddMarkupContent(3, "<div>Error unknown ReportId.</div>");
            }

            AddLayoutSection(builder, 4, content =>
            {
                content.OpenComponent<ReportFooter>(0);
                content.AddAttribute(1, "Report", Report);
                content.CloseComponent();
            });
        }

        /// <summary>
        /// Wraps content in a LayoutView that uses ComponentBaseLayout. The region gives each
        /// section its own sequence space, so the fixed numbers 0 to 2 inside it do not clash
        /// across the three calls.
        /// </summary>
        private static void AddLayoutSection(RenderTreeBuilder builder, int sequence, RenderFragment content)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<LayoutView>(0);
            builder.AddAttribute(1, "Layout", typeof(ComponentBaseLayout));
            builder.AddAttribute(2, "ChildContent", content);
            builder.CloseComponent();
            builder.CloseRegion();
        }
    }
}
