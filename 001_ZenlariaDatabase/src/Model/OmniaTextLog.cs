using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;
#region snippet OmniaTextLog
/// <summary>Represents a record in the omnia_text_log table.</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
public class OmniaTextLog
{
    /// <summary>The unique key of the table.</summary>
    [Key]
    [Column("id")]
    public uint Id { get; set; }

    /// <summary>The unique key of the Company.</summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }

    /// <summary>The unique key of the store.</summary>
    [Column("store_id")]
    public uint StoreId { get; set; }

    /// <summary>The unique key of the customer.</summary>
    [Column("customer_id")]
    public uint CustomerId { get; set; }

    /// <summary>The data of the customer text request.</summary>
    [Column("request_data")]
    public string RequestData { get; set; }

    /// <summary>The time the request was made in the format: yyyy-MM-dd HH:mm:ss.ffffffK</summary>
    [Column("request_time")]
    public DateTime RequestTime { get; set; }

    /// <summary>The response data of the customer text request.</summary>
    [Column("response_data")]
    public string ResponseData { get; set; }

    /// <summary>The time the response was created in the format: yyyy-MM-dd HH:mm:ss.ffffffK</summary>
    [Column("response_time")]
    public DateTime ResponseTime { get; set; }

    /// <summary>The text message type. Options are: "IW_LOAN_APPLICATION", "IW_BANK_VERIFICATION"</summary>
    [Column("type")]
    public string Type { get; set; }
}
#endregion
