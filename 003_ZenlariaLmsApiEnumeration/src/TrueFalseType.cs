namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// TrueFalseType
/// </summary>
public enum TrueFalseType
{
    /// <summary>
    /// False
    /// </summary>
    False = 0,
    /// <summary>
    /// True
    /// </summary>
    True = 1
}
