/*
 * Records one credit report request and its response: who asked, when each side happened, the raw
 * request and response text, any errors, the report bytes and an integer report type. Nothing here
 * checks that the response timestamp follows the request timestamp.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Reports
{
    public class CreditReportLog
    {
        public uint Id { get; set; }
        public uint CompanyId { get; set; }
        public uint CustomerId { get; set; }
        public uint UserId { get; set; }
        public DateTime RequestTimestamp { get; set; }
        public string RequestData { get; set; }
        public DateTime ResponseTimestamp { get; set; }
        public string ResponseData { get; set; }
        public string ErrorList { get; set; }
        public byte[] Report { get; set; }
        public int ReportType { get; set; }      
    }
}
