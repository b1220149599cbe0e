/*
 * Maps feature_flag rows, each a named true-or-false switch with a flag type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.Database.Model;

[ExcludeFromCodeCoverage]
[Table("feature_flag")]
public class FeatureFlag
{
    [Key]
    [Column("id")]
    public uint Id { get; set; }

    /// <summary>
    /// Null leaves the flag without a company; any fallback between null rows and company rows is
    /// up to the querying code.
    /// </summary>
    [Column("company_id")]
    public uint? CompanyId { get; set; }

    [Column("feature_flag_type")]
    public FeatureFlagType FeatureFlagType { get; set; }

    [Column("name")]
    public string Name { get; set; }

    [Column("value")]
    public bool Value { get; set; }
}
