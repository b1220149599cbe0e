/*
 * Gathers one customer's credit report: its identifiers plus lists of scores, alerts, public
 * records, inquiries and tradelines. The lists hold the models defined alongside it and are not
 * created here, so each one stays null until assigned.
 */
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.Reports
{
    public class CreditReport
    {
        public uint Id { get; set; }
        public uint CompanyId { get; set; }
        public uint CustomerId { get; set; }
        public List<int> Scores { get; set; }
        public List<AlertsSpecialMessage> AlertsSpecialMessages { get; set; }
        public List<PublicRecord> PublicRecords { get; set; }
        public List<Inquiry> Inquiries { get; set; }
        public List<Tradeline> Tradelines { get; set; }
    }

}
