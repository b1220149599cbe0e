using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents a CompanyPasscodeExt.
/// </summary>
/// <remarks>
/// Table: company_passcode_ext.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("company_passcode_ext")]
public class CompanyPasscodeExt
{
    /// <summary>
    /// Gets or sets the passcode identifier.
    /// </summary>
    /// <remarks>
    /// Field: passcode_id.
    /// </remarks>
    [Column("passcode_id")]
    public uint PasscodeId { get; set; }
    /// <summary>
    /// Gets or sets the passcode key.
    /// </summary>
    /// <remarks>
    /// Field: passcode_key.
    /// </remarks>
    [Column("passcode_key")]
    public string PasscodeKey { get; set; }
    /// <summary>
    /// Gets or sets the passcode value.
    /// </summary>
    /// <remarks>
    /// Field: passcode_value.
    /// </remarks>
    [Column("passcode_value")]
    public string PasscodeValue { get; set; }
}
