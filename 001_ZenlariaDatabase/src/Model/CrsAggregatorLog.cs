/*
 * Maps one row of crs_aggregator_log. Each row records, for a company, store, customer and user, a
 * request and a response as text with their timestamps, an error list and a binary report. The
 * class is excluded from code coverage reports.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

[ExcludeFromCodeCoverage]
[Table("crs_aggregator_log")]
public class CrsAggregatorLog
{
    [Column("id")]
    public uint Id { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("store_id")]
    public uint StoreId { get; set; }
    [Column("customer_id")]
    public uint CustomerId { get; set; }
    [Column("user_id")]
    public uint UserId { get; set; }
    [Column("req_ts")]
    public DateTime RequestTimestamp { get; set; }
    [Column("req_data")]
    public string? RequestData { get; set; }
    [Column("res_ts")]
    public DateTime ResponseTimestamp { get; set; }
    [Column("res_data")]
    public string? ResponseData { get; set; }
    [Column("err_list")]
    public string? ErrorList { get; set; }
    /// <summary>
    /// Held as raw bytes; a null value leaves the report column empty for the row.
    /// </summary>
    [Column("report")]
    public byte[]? Report { get; set; }
}
