using Newtonsoft.Json;
using System;

namespace Zenlaria.Shared.Api.Models.Reports.Common
{
    /// <summary>
    /// This data source is a union between all of the created schedules, AND the combined total of the others (payments, pcf or other).
    /// As a result, we cannot guarantee a value of all columns for all rows
    /// </summary>
    public class RptAchSchedData
    {
        /// <summary>
        /// A row may come from a created schedule or from a combined total, so Id and the other key
        /// columns may hold zero for total rows.
        /// </summary>
        public uint Id { get; set; }

        public uint StoreId { get; set; }
        public string StoreName { get; set; }
        public uint TransHdrId { get; set; }
        public string LastStatus { get; set; }
       /// <summary>
       /// Local time, not UTC; compare only with other local dates of the same row.
       /// </summary>
       public DateTime LocalCreatedDt { get; set; }
        public uint CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string Ref { get; set; }
        public string CreatedByName { get; set; }
        public DateTime? SendDate { get; set; }
        public DateTime? EeDate { get; set; }
        public string SecCode { get; set; }
        public DateTime? LocalApprovedDt { get; set; }
        public string ApprovedByName { get; set; }
        /// <summary>
        /// Stored as double, so sums of many rows can drift by fractions of a cent.
        /// </summary>
        public double Amount { get; set; }
        /// <summary>
        /// Kept as an int flag, not a bool; nonzero means the row is deleted.
        /// </summary>
        public int IsDeleted { get; set; }
    }
}
