/*
 * Describes one public record entry on a credit report, such as a court filing, with its parties,
 * amounts and dates. All fields are plain strings, so balances and dates are not parsed or
 * validated. OriginalBalanace keeps its spelling, and serializers bind to that name.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Reports
{

    public class PublicRecord
    {
        public string Subscriber { get; set; }
        public string DocketNumber { get; set; }
        public string Type { get; set; }
        public string Court { get; set; }
        public string Responsibility { get; set; }
        public string Location { get; set; }
        public string Plaintiff { get; set; }
        public string Attorney { get; set; }
        public string Liabilities { get; set; }
        public string OriginalBalanace { get; set; }
        public string CurrentBalance { get; set; }
        public string DateFiled { get; set; }
        public string EffectiveDate { get; set; }
        public string PaidDate { get; set; }
    }
}
