/*
 * Maps fdic_asset_log, one row per logged exchange, storing the request and response as JSON text
 * with their timestamps and any error text. Create builds a row straight from the live request and
 * response objects.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Zenlaria.Database.Model;

[Table("fdic_asset_log")]
[ExcludeFromCodeCoverage]
public class FdicAssetLog
{
    [Column("id")]
    public uint Id { get; set; }

    [Column("company_id")]
    public uint CompanyId { get; set; }

    [Column("req_data")]
    public string? RequestData { get; set; }

    /// <summary>
    /// Omitted from JSON output when null, under a fixed property name.
    /// </summary>
    [JsonPropertyName("RequestTs")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [Column("req_ts")]
    public DateTimeOffset? RequestTs { get; set; }

    [Column("res_data")]
    public string? ResponseData { get; set; }

    [JsonPropertyName("ResponseTs")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [Column("res_ts")]
    public DateTimeOffset? ResponseTs { get; set; }

    [Column("err_data")]
    public string? ErrorData { get; set; }

    /// <summary>
    /// Serializes both objects with default System.Text.Json options, so a null argument becomes
    /// the text null. Each DateTime converts implicitly to DateTimeOffset: Utc kind gets offset
    /// zero, and Local or Unspecified gets the local offset. Id stays 0.
    /// </summary>
    public static FdicAssetLog Create(uint companyId, object request, DateTime requestTs, object response, DateTime responseTs, string? errorData) =>
        new() { CompanyId  = companyId, RequestTs    = requestTs, RequestData  = JsonSerializer.Serialize(request), ResponseTs = responseTs, ResponseData = JsonSerializer.Serialize(response), ErrorData    = errorData };
}
