namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// PayFrequencyPattern - see core.pay_frequency_pattern
/// </summary>
public enum PayFrequencyPattern
{
    /// <summary>
    /// None
    /// </summary>
    None = 1,
    /// <summary>
    /// Numbering starts at 1 with None, so zero is not a member here.
    /// </summary>
    Daily = 2,
    /// <summary>
    /// Weekly
    /// </summary>
    Weekly = 3,
    /// <summary>
    /// Monthly
    /// </summary>
    Monthly = 4,
}
