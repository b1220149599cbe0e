using System.ComponentModel;
using System.Runtime.Serialization;

namespace Zenlaria.Lms.Api.Enumeration.BlackBook;

/// <summary>
/// Country
/// </summary>
public enum Country
{
    /// <summary>
    /// United States
    /// </summary>
    [Description("United States")]
    [EnumMember(Value = "U")]
    US = 'U',
    
    /// <summary>
    /// Canada
    /// </summary>
    [Description("Canada")]
    [EnumMember(Value = "C")]
    Canada = 'C'
}
