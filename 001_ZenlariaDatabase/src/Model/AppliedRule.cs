using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

/// <summary>
/// Class AppliedRule.
/// </summary>
public class AppliedRule
{
    /// <summary>
    /// Gets or sets the rule set ID.
    /// </summary>
    /// <remarks>
    /// Field: ruleset_id.
    /// </remarks>
    [Column("ruleset_id")]
    public uint RuleSetId { get; set; }
    /// <summary>
    /// Gets or sets the identifier of the rule value.
    /// </summary>
    /// <remarks>
    /// Field: value_id.
    /// </remarks>
    [Column("value_id")]
    public uint RuleValueId { get; set; }
    /// <summary>
    /// Gets or sets the rule identifier.
    /// </summary>
    /// <remarks>
    /// Field: rule_id.
    /// </remarks>
    [Column("rule_id")]
    public uint RuleId { get; set; }
    /// <summary>
    /// Gets or sets the value boolean.
    /// </summary>
    /// <remarks>
    /// Field: val_boolean.
    /// </remarks>
    [Column("val_boolean")]
    public bool? ValueBoolean { get; set; }
    /// <summary>
    /// Gets or sets the value date.
    /// </summary>
    /// <remarks>
    /// Field: val_date.
    /// </remarks>
    [Column("val_date")]
    public DateOnly? ValueDate { get; set; }
    /// <summary>
    /// Gets or sets the value date time.
    /// </summary>
    /// <remarks>
    /// Field: val_datetime.
    /// </remarks>
    [Column("val_datetime")]
    public DateTime? ValueDateTime { get; set; }
    /// <summary>
    /// Gets or sets the value decimal.
    /// </summary>
    /// <remarks>
    /// Field: val_decimal.
    /// </remarks>
    [Column("val_decimal")]
    public decimal? ValueDecimal { get; set; }
    /// <summary>
    /// Gets or sets the value integer.
    /// </summary>
    /// <remarks>
    /// Field: val_integer.
    /// </remarks>
    [Column("val_integer")]
    public int? ValueInteger { get; set; }
    /// <summary>
    /// Gets or sets the value modifier.
    /// </summary>
    /// <remarks>
    /// Field: val_modifier.
    /// </remarks>
    [Column("val_modifier")]
    public string ValueModifier { get; set; }
    /// <summary>
    /// Gets or sets the value string.
    /// </summary>
    /// <remarks>
    /// Field: val_string.
    /// </remarks>
    [Column("val_string")]
    public string ValueString { get; set; }
    /// <summary>
    /// Gets or sets the value time.
    /// </summary>
    /// <remarks>
    /// Field: val_time.
    /// </remarks>
    [Column("val_time")]
    public TimeOnly? ValueTime { get; set; }
    /// <summary>
    /// Gets or sets the value triflag.
    /// </summary>
    /// <remarks>
    /// Field: val_triflag.
    /// </remarks>
    [Column("val_triflag")]
    public int? ValueTriflag { get; set; }
    /// <summary>
    /// Gets or sets the type of the value.
    /// </summary>
    /// <remarks>
    /// Field: value_type.
    /// </remarks>
    [Column("value_type")]
    public string ValueType { get; set; }
    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    /// <remarks>
    /// Field: val_object.
    /// </remarks>
    [Column("val_object")]
    public string Value { get; set; }
}
