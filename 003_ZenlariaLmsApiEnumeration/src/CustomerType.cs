namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The kind of customer.
/// </summary>
public enum CustomerType : byte
{
    /// <summary>
    /// None
    /// </summary>
    None = 0,

    /// <summary>
    /// Individual
    /// </summary>
    Individual = 1,

    /// <summary>
    /// Business
    /// </summary>
    Business = 2
}
