/*
 * Maps one row of decision_engine_ofac, tying a screening outcome to a company, a customer and the
 * decision-engine log row that produced it. Every column except IsOfac and ErrorList is marked
 * Required.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

[Table("decision_engine_ofac")]
[ExcludeFromCodeCoverage]
public class DecisionEngineOfacResponse
{
    [Key]
    [Required]
    [Column("id")]
    public uint Id { get; set; }

    [Required, Column("company_id")]
    public uint CompanyId { get; set; }

    [Required, Column("customer_id")]
    public uint CustomerId { get; set; }

    [Required, Column("de_log_id")]
    public uint DecisionEngineLogId { get; set; }

    [Required, Column("result_ts")]
    public DateTime ResultTimeStamp { get; set; }

    /// <summary>
    /// Nullable, so a row can be stored with no yes-or-no result at all.
    /// </summary>
    [Column("is_ofac")]
    public bool? IsOfac { get; set; }

    /// <summary>
    /// Read and written as raw bytes; this class applies no decoding to them.
    /// </summary>
    [Column("err_list")]
    public byte[]? ErrorList { get; set; }
}
