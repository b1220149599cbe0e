/*
 * Fetches report data from the related-products API and turns JSON arrays into loosely typed row
 * lists. The two HTTP methods post a filter or lookup object as JSON to fixed paths under the
 * session's API URL, with the session's API key and bearer token as headers. One of them
 * deserializes a typed list and the other returns the raw body string. Both write any failure's
 * message to the console and rethrow it. The mock query method returns hard-coded rows for a
 * single query id, and builds them with the same JSON-to-ExpandoObject routine that callers can
 * use on any JSON array of flat objects.
 */
using System;
using Zenlaria.App.Lms.Core;
using Flurl.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Zenlaria.App.Components.Providers;
using System.Dynamic;
using Zenlaria.Shared.Api.Models.Workflow;
using static Zenlaria.App.Lms.Providers.WorkflowProvider;
using Newtonsoft.Json;
using Zenlaria.Shared.Api.Models.Reports;
using Zenlaria.Shared.Api.Models.Reports.Common;

namespace Zenlaria.App.Lms.Providers
{
    public class ReportProvider : IReportProvider
    {
        /// <summary>
        /// Supplies the API URL, key and token for every request; the constructor rejects null, so
        /// later calls need no check.
        /// </summary>
        private readonly SessionContext sessionContext;

        public ReportProvider(SessionContext sessionContext)
        {
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }

        public async Task<List<RptAchSchedData>> GetAchSchedules(ReportFilters locSelector, CancellationToken cancellation)
        {
            try
            {
                // Headers are read from the session at call time, so a token changed on the
                // session applies to the next request.
                return await sessionContext.RelatedProducts.ApiUrl
                                       .WithHeader("x-api-key", sessionContext.ApiKey)
                                       .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                       .AppendPathSegment("api/CommonReports/GetAchSchedules")
                                       .PostJsonAsync(locSelector, cancellation)
                                       .ReceiveJson<List<RptAchSchedData>>();
            }
            catch (Exception e)
            {
                // Only the message is logged. The bare rethrow keeps the original exception and
                // stack, so HTTP errors and cancellation still reach the caller unchanged.
                Console.WriteLine(e.Message);
                throw;
            }
        }

        public async Task<string> GetNameValue(ReportIdLookup rptIdLookup, CancellationToken cancellation)
        {
            try
            {
                // Same request shape as GetAchSchedules, but the response body is returned as an
                // unparsed string, and the caller interprets it.
                return await sessionContext.RelatedProducts.ApiUrl
                                       .WithHeader("x-api-key", sessionContext.ApiKey)
                                       .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                       .AppendPathSegment("api/CommonReports/GetNameValue")
                                       .PostJsonAsync(rptIdLookup, cancellation)
                                       .ReceiveString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Produces rows only when queryId is 123; any other id returns an empty list rather than
        /// null. The token is passed only to the conversion step.
        /// </summary>
        public async Task<List<object>> GetMockCustomReportDataByQueryAsync(uint queryId, CancellationToken cancellation = default)
        {
            var results = new List<object>();

            if (queryId == 123)
            {
                // Verbatim string, so doubled quotes become single quotes in the JSON. Each object
                // becomes one row. Keys keep their exact spelling, spaces included, and every
                // value is a string.
                var json = @"
			    [
				{""hnd_customer_id"": ""3892"", ""hnd_loan_id"": ""9941"", ""Loan Id"": ""501-2333-9941"", ""Customer Name"": ""Pat G Changeloanterms"", ""Email Address"": ""tester1@lender.example"", ""Store Id"": ""95""},
                {""hnd_customer_id"": ""3748"", ""hnd_loan_id"": ""8496"", ""Loan Id"": ""333-1201-8496"", ""Customer Name"": ""Morgan Example"", ""Email Address"": ""nobody3249@mail.example"", ""Store Id"": ""48""},
                {""hnd_customer_id"": ""5924"", ""hnd_loan_id"": ""9946"", ""Loan Id"": ""1-1019-9946"", ""Customer Name"": ""DudeLoanReorigination Dude"", ""Email Address"": ""tester1@lender.example"", ""Store Id"": ""160""},
				{""hnd_customer_id"": ""5934"", ""hnd_loan_id"": ""9973"", ""Loan Id"": ""520-1004-9973"", ""Customer Name"": ""PAT BRANDSPANKINGNEWCUSTOMER"", ""Email Address"": ""tester1@lender.example"", ""Store Id"": ""160""},
				{""hnd_customer_id"": ""4026"", ""hnd_loan_id"": ""9943"", ""Loan Id"": ""501-2347-9967"", ""Customer Name"": ""Pat OKDISPO-FOUR"", ""Email Address"": ""tester1@lender.example"", ""Store Id"": ""388""},
                {""hnd_customer_id"": ""4037"", ""hnd_loan_id"": ""8854"", ""Loan Id"": ""800-1019-8854"", ""Customer Name"": ""Pat C CPACADEV-TWO"", ""Email Address"": ""tester1@lender.example"", ""Store Id"": ""107""},
                {""hnd_customer_id"": ""1829"", ""hnd_loan_id"": ""4681"", ""Loan Id"": ""700-1000-4681"", ""Customer Name"": ""Dana C Sample"", ""Email Address"": ""customer7@mail.example"", ""Store Id"": ""97""},
                {""hnd_customer_id"": ""5890"", ""hnd_loan_id"": ""5391"", ""Loan Id"": ""23800-1021-9574"", ""Customer Name"": ""Casey Sample"", ""Email Address"": ""tester2@lender.example"", ""Store Id"": ""82""},
                {""hnd_customer_id"": ""5482"", ""hnd_loan_id"": ""9762"", ""Loan Id"": ""23999-1559-9762"", ""Customer Name"": ""Riley Test"", ""Email Address"": ""tester3@lender.example"", ""Store Id"": ""81""},
                {""hnd_customer_id"": ""5552"", ""hnd_loan_id"": ""9628"", ""Loan Id"": ""999-1001-9628"", ""Customer Name"": ""Schmotis Schmax"", ""Email Address"": ""tester4@lender.example"", ""Store Id"": ""116""},
                {""hnd_customer_id"": ""5278"", ""hnd_loan_id"": ""9448"", ""Loan Id"": ""23999-2544-9448"", ""Customer Name"": ""Jordan Doe"", ""Email Address"": ""tester5@lender.example"", ""Store Id"": ""81""},
                {""hnd_customer_id"": ""4788"", ""hnd_loan_id"": ""9188"", ""Loan Id"": ""1-1008-9188"", ""Customer Name"": ""Taylor Convenience"", ""Email Address"": ""sample.customer@mail.example"", ""Store Id"": ""87""},
                {""hnd_customer_id"": ""5579"", ""hnd_loan_id"": ""9631"", ""Loan Id"": ""23800-1023-9631"", ""Customer Name"": ""Casey Refinance"", ""Email Address"": ""tester2@lender.example"", ""Store Id"": ""82""},
                {""hnd_customer_id"": ""4266"", ""hnd_loan_id"": ""9073"", ""Loan Id"": ""23999-2519-9073"", ""Customer Name"": ""Schmickey Schmantle"", ""Email Address"": ""tester4@lender.example"", ""Store Id"": ""81""},
                {""hnd_customer_id"": ""4262"", ""hnd_loan_id"": ""9030"", ""Loan Id"": ""1212121-1001-9030"", ""Customer Name"": ""Quinn Example"", ""Email Address"": ""customer8@mail.example"", ""Store Id"": ""141""},
			    ]";
                
                // Replaces the empty default list, so the caller gets one row per array element in
                // array order.
                results = await GetDynamicResultsObjectFromJson(json, cancellation);
            }

            return results;
        }

        /// <summary>
        /// Converts a JSON array of objects into a list of ExpandoObjects, one per element in
        /// order, with one member per property, so a caller can bind columns by key without a model
        /// class. Nothing is awaited, so the returned task is already complete when the method
        /// returns.
        /// </summary>
        public async Task<List<object>> GetDynamicResultsObjectFromJson(string json, CancellationToken cancellation = default)
        {
            var results = new List<object>();

            // Newtonsoft leaves nested objects and arrays as JObject and JArray values and reads
            // numbers as long or double, so only flat objects give plain values; for example,
            // {"a": "1"} yields a member a holding the string "1".
            foreach (var dictionary in JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(json))
            {
                dynamic dynamicData = new ExpandoObject();
                // Writing through the IDictionary view lets the ExpandoObject take member names
                // that are not valid C# identifiers, such as "Loan Id".
                foreach (var kvp in dictionary)
                    ((IDictionary<string, object>)dynamicData)[kvp.Key] = kvp.Value;
                results.Add(dynamicData);
            }

            return results;
        }

    }
}
