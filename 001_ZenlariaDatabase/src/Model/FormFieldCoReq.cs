using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Per-company requirement settings for one form field. IsRequiredByCustomerSetup is nullable while
/// the other flags are not, so readers must decide what null means.
/// </summary>
[Table("form_field_co_req")]
[ExcludeFromCodeCoverage]
public class FormFieldCoReq
{
    [Column("Id")]
    [Key]
    public uint Id { get; set; }

    [Column("company_id")]
    public uint CompanyId { get; set; }

    [Column("form_id")]
    public uint FormId { get; set; }

    /// <summary>
    /// Identifies the form_fields row, together with FormId.
    /// </summary>
    [Column("field_id")]
    public uint FieldId { get; set; }

    /// <summary>
    /// If true, the field is required when creating a customer. Otherwise, the field is hidden.
    /// </summary>
    [Column("is_req_setup")]
    public bool? IsRequiredByCustomerSetup { get; set; }

    /// <summary>
    /// If true, the field is required when creating a CA. Otherwise, the field is optional.
    /// </summary>
    [Column("is_req_adv")]
    public bool IsRequiredByCashAdvance { get; set; }

    /// <summary>
    /// If true, the field is required when creating a ccc. Otherwise, the field is optional.
    /// </summary>
    [Column("is_req_chk")]
    public bool IsRequiredByCheckCashing { get; set; }

    /// <summary>
    /// If true, the field is required when creating a TL. Otherwise, the field is optional.
    /// </summary>
    [Column("is_req_ttl")]
    public bool IsRequiredByTitleLoan { get; set; }

    /// <summary>
    /// Nullable, so a row may leave this setting unset.
    /// </summary>
    [Column("allow_nulls")]
    public bool? AllowNulls { get; set; }
}
