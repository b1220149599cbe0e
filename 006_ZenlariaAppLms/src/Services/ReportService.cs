/*
 * Gives access to report data by delegating to the report provider, adding a report-id gate and a
 * console log of failures. Report fetches return an empty list unless the id matches the value the
 * method checks. The name helpers build a table and column lookup that GetNameValue sends to the
 * provider. Every fetch writes a caught exception's message to the console and rethrows it
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Reports;
using Zenlaria.Shared.Api.Models.Reports.Common;

namespace Zenlaria.App.Lms.Services
{
    public class ReportService: IReportService
    {
        private readonly IReportProvider reportProvider;

        /// <summary>
        /// The caller sets this before GetAchSchedules, and it decides whether that method fetches
        /// at all.
        /// </summary>
        public uint ReportId { get; set; }

        public ReportService(IReportProvider reportProvider)
        {
            this.reportProvider = reportProvider;
        }
        public async Task<List<RptAchSchedData>> GetAchSchedules(ReportFilters locSelector, CancellationToken cancellation = default)
        {
            List<RptAchSchedData> result = new List<RptAchSchedData>();
            try
            {
                // Any other ReportId returns the empty list without calling the provider.
                if (this.ReportId == 70)
                { result = await this.reportProvider.GetAchSchedules(locSelector, cancellation); }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
            return result;
        }
        public async Task<List<dynamic>> GetMockCustomReportDataByQueryAsync(uint queryId, CancellationToken cancellation = default)
        {
            // Any queryId other than 123 yields this empty list with no provider call.
            List<dynamic> result = new List<dynamic>();
            try
            {
                if (queryId == 123) //Mock up custom report
                { result = await this.reportProvider.GetMockCustomReportDataByQueryAsync(queryId, cancellation); }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
            return result;
        }
        public async Task<string> GetRegionOrDistrictName(int id, CancellationToken cancellation = default)
        {
            string result = string.Empty;
            try
            {
                // Looks up the id in the region table's id column and returns its name column.
                var rptIdLookup = new ReportIdLookup { Id = id, Table = "region", IdColumn = "id", NameColumn = "name" };
                result = await GetNameValue(rptIdLookup, cancellation);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
            return result;
        }
        public async Task<string> GetStoreName(int id, CancellationToken cancellation = default)
        {
            string result = string.Empty;
            try
            {
                var rptIdLookup = new ReportIdLookup { Id = id, Table = "store", IdColumn = "id", NameColumn = "name" };
                result = await GetNameValue(rptIdLookup, cancellation);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
            return result;
        }
        public async Task<string> GetEmployeeName(int id, CancellationToken cancellation = default)
        {
            string result = string.Empty;
            try
            {
                // Employee names come from the full_name column of the users table, unlike the
                // region and store lookups, which read name.
                var rptIdLookup = new ReportIdLookup { Id = id, Table = "users", IdColumn = "id", NameColumn = "full_name" };
                result = await GetNameValue(rptIdLookup, cancellation);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
            return result;
        }
        public async Task<string> GetNameValue(ReportIdLookup rptIdLookup, CancellationToken cancellation = default)
        {
            string result = string.Empty;
            try
            {
                // Shared by the three name lookups, this returns exactly the provider's string.
                result = await this.reportProvider.GetNameValue(rptIdLookup, cancellation);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
            return result;
        }
        /// <summary>
        /// Sets a public property by name through reflection, converting the value to the
        /// property's type with Convert.ChangeType. A null value, an unknown name or a read-only
        /// property leaves the object unchanged, and a failed conversion throws.
        /// </summary>
        public async Task TrySetProperty(object obj, string propertyName, object value)
        {
            if(value != null)
            {
                PropertyInfo prop = obj.GetType().GetProperty(propertyName);
                if (prop != null && prop.CanWrite)
                { prop.SetValue(obj, Convert.ChangeType(value, prop.PropertyType)); }
            }
        }
    }
}
