namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// PropertyType - see - see prc.property_type
/// </summary>
public enum PropertyType
{
    /// <summary>
    /// Personal - does not pertain to property/vehicles. Usually found in the old Personal types.
    /// </summary>
    Personal = 1,
    /// <summary>
    /// Vehicle - the default type. Will be matched by some string to determine which vehicle type being used for the loan.
    /// </summary>
    Vehicle = 2
}
