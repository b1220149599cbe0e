/*
 * Maps one row of trans_union_log: one logged exchange for a company, customer and user, holding
 * the raw request and response text, an error list, a score kept as a string and a report kept as
 * raw bytes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("trans_union_log")]
    public class TransUnionLog
    {
		[Column("id")]
		public uint Id { get; set;}

		[Column("company_id")]
		public uint CompanyId { get; set; }

		[Column("customer_id")]
		public uint CustomerId { get; set; }

		[Column("user_id")]
		public uint UserId { get; set; }

		[Column("req_ts")]
		public DateTime RequestTimestamp { get; set; }

		[Column("req_data")]
		public string? RequestData { get; set; }

		/// <summary>
		/// This is not nullable, so a row without a set value holds DateTime.MinValue instead of
		/// null.
		/// </summary>
		[Column("res_ts")]
		public DateTime ResponseTimestamp { get; set; }

		[Column("res_data")]
		public string? ResponseData { get; set; }

		[Column("err_list")]
		public string? ErrorList { get; set; }

		[Column("tu_score")]
		public string? TransUnionScore { get; set; }

		[Column("tu_report")]
		public byte[]? TransUnionReport { get; set; }
    }
}
