namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Vehicle Fee Type
/// </summary>
public enum VehicleFeeType
{
    /// <summary>
    /// None
    /// </summary>
    None = 0,

    /// <summary>
    /// Vehicle Fee Per Month
    /// </summary>
    PerMonth = 1,

    /// <summary>
    /// Vehicle Fee is an Annual interest percentage rate
    /// </summary>
    APR = 2
}
