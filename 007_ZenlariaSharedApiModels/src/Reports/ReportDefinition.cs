/*
 * Describes a report to produce: title and footer text, the company, region, district, store and
 * employee names, linked store and user objects, the filters, and query string values. Callers
 * fill the properties and can pass a source dictionary to SetQueryStringValues.
 */
using Zenlaria.Shared.Api.Models.Store;
using Zenlaria.Shared.Api.Models.User;
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.Reports
{
    public class ReportDefinition
    {
        public uint Id { get; set; }
        public string Title { get; set; }
        public string CompanyName { get; set; }
        public string RegionName { get; set; }
        public string DistrictName { get; set; }
        public string StoreName { get; set; }
        public string EmployeeName { get; set; }
        public string Options { get; set; }
        public string FooterLeft { get; set; }
        public string FooterCenter { get; set; }
        public string FooterRight { get; set; }
        public Store.Store Store { get; set; }
        public User.User User { get; set; }
        public ReportFilters RptFilters { get; set; }

        public void SetQueryStringValues(Dictionary<string, object> sourceDictionary)
        {
            // This builds a new dictionary, so later adds or removes on the caller's dictionary do
            // not show up here, though the value objects are shared. A null source throws
            // ArgumentNullException.
            this.QueryStringValues = new Dictionary<string, object>(sourceDictionary);
        }
        public Dictionary<string, object> QueryStringValues { get; set; }

    }
}
