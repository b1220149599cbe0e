using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// InsuranceCoverageType see prc.pmt_sys_ins
/// </summary>
public enum InsuranceCoverageType
{
    /// <summary>
    /// Not Available
    /// </summary>
    [Description("Not Available")]
    NotAvailable = 0,
    /// <summary>
    /// None
    /// </summary>
    [Description("None")]
    None = 1,
    /// <summary>
    /// Full
    /// </summary>
    [Description("Full")]
    Full = 2,
    /// <summary>
    /// Comprehensive
    /// </summary>
    [Description("Comprehensive")]
    Comprehensive = 3,
    /// <summary>
    /// Liability
    /// </summary>
    [Description("Liability")]
    Liability = 4,
    /// <summary>
    /// Other
    /// </summary>
    [Description("Other")]
    Other = 5
}
