/*
 * Pairs a parsed credit report with the request logs behind it.
 */
using System.Collections.Generic;


namespace Zenlaria.Shared.Api.Models.Reports
{
    public class CreditReportResponse
    {
        public List<CreditReportLog> CreditReportLogs { get; set; }
        public CreditReport Report { get; set; }
    }
}
