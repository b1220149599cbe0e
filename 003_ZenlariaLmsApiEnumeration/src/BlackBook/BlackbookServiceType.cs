using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.BlackBook;

/// <summary>
/// The type of BB service.
/// </summary>
public enum BlackbookServiceType
{
    /// <summary>
    /// Used Car Service
    /// </summary>
    [Description("Used Car Service")]
    UsedCar = 0,

    /// <summary>
    /// Power Sports Service
    /// </summary>
    [Description("Power Sports Service")]
    PowerSports = 1,

    /// <summary>
    /// RV Service
    /// </summary>
    [Description("RV Service")]
    RV = 2,
}
