/*
 * Declares report data calls: ACH schedule rows filtered by ReportFilters, a name lookup, and
 * untyped dynamic rows obtained either by query id or from a JSON string.
 */
using Zenlaria.Shared.Api.Models.Reports;
using Zenlaria.Shared.Api.Models.Reports.Common;

namespace Zenlaria.App.Components.Providers
{
    public interface IReportProvider
    {
        Task<List<RptAchSchedData>> GetAchSchedules(ReportFilters locSelector, CancellationToken cancellation);
        Task<string> GetNameValue(ReportIdLookup rptIdLookup, CancellationToken cancellation);
        Task<List<dynamic>> GetMockCustomReportDataByQueryAsync(uint queryId, CancellationToken cancellation = default);
        Task<List<dynamic>> GetDynamicResultsObjectFromJson(string json, CancellationToken cancellation = default);
    }
}
