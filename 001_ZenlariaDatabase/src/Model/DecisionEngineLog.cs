/*
 * Maps a decision_engine_log row with request and response timestamps, raw request, response and
 * error payloads as byte arrays, and numeric flags about the request.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

[Table("decision_engine_log")]
[ExcludeFromCodeCoverage]
public class DecisionEngineLog
{
    [Column("id")] public uint Id { get; set; }

    [Column("company_id")] public uint CompanyId { get; set; }

    /// <summary>
    /// IsPrequal and IsAutoApproval are uint, not bool, so a test compares them against a number
    /// rather than using them as a condition.
    /// </summary>
    [Column("is_prequal")] public uint IsPrequal { get; set; }

    [Column("is_auto_approval")] public uint IsAutoApproval { get; set; }

    [Column("store_id")] public int StoreId { get; set; }

    [Column("customer_id")] public int CustomerId { get; set; }

    [Column("is_new_customer")] public bool IsNewCustomer { get; set; }

    [Column("req_ts")] public DateTime? ReqTs { get; set; }

    /// <summary>
    /// These payloads are raw bytes; this class sets no encoding, so callers decide how to turn
    /// them into text or objects.
    /// </summary>
    [Column("req_data")]
    public byte[] ReqData { get; set; }

    [Column("res_ts")] public DateTime? ResTs { get; set; }

    [Column("res_data")]
    public byte[] ResData { get; set; }

    [Column("err_list")]
    public byte[] ErrList { get; set; }

    [Column("provider_id")] public uint ProviderId { get; set; }

    [Column("requires_rescore")] public int RequiresRescore { get; set; }
}
