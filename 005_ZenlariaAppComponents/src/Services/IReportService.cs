/*
 * Declares report data access: ACH schedules by filter, custom-report rows by query id, and name
 * lookups for regions or districts, stores and employees. The lookups take an int id, or a
 * ReportIdLookup for the generic case, and return a string.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Zenlaria.Lms.Api.Enumeration.Reports;
using Zenlaria.Shared.Api.Models.Reports;
using Zenlaria.Shared.Api.Models.Reports.Common;
using MethodBase = System.Reflection.MethodBase;

namespace Zenlaria.App.Components.Services
{
    public interface IReportService
    {
        /// <summary>
        /// Mutable report id shared through the service instance rather than passed to each method.
        /// </summary>
        uint ReportId { get; set; }
        Task<List<RptAchSchedData>> GetAchSchedules(ReportFilters locSelector, CancellationToken cancellation = default);
        /// <summary>
        /// Rows come back as a list of object, so callers must cast or reflect over them.
        /// </summary>
        Task<List<object>> GetMockCustomReportDataByQueryAsync(uint queryId, CancellationToken cancellation = default);
        Task<string> GetRegionOrDistrictName(int id, CancellationToken cancellation = default);
        Task<string> GetStoreName(int id, CancellationToken cancellation = default);
        Task<string> GetEmployeeName(int id, CancellationToken cancellation = default);
        Task<string> GetNameValue(ReportIdLookup rptIdLookup, CancellationToken cancellation = default);
        /// <summary>
        /// Takes the target and property name as loose values and returns a Task with no success
        /// flag.
        /// </summary>
        Task TrySetProperty(object obj, string propertyName, object value);
    }
}
