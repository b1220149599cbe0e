using System.ComponentModel;
using System.Runtime.Serialization;

namespace Zenlaria.Lms.Api.Enumeration.BlackBook;

/// <summary>
/// Frequency
/// </summary>
public enum Frequency
{
    /// <summary>
    /// Daily
    /// </summary>
    [Description("Daily")]
    [EnumMember(Value = "D")]
    Daily = 'D',
    
    /// <summary>
    /// Weekly
    /// </summary>
    [Description("Weekly")]
    [EnumMember(Value = "W")]
    Weekly = 'W',
    
    /// <summary>
    /// Bi-Weekly
    /// </summary>
    [Description("Bi-Weekly")]
    [EnumMember(Value = "B")]
    BiWeekly = 'B',
    
    /// <summary>
    /// Monthly
    /// </summary>
    [Description("Monthly")]
    [EnumMember(Value = "M")]
    Monthly = 'M'
}
