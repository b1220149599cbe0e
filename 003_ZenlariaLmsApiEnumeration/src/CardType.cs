using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Visa or Mastercard.
/// </summary>
public enum CardType
{
    /// <summary>
    /// None
    /// </summary>
    [Description("None")]
    None = 0,
    
    /// <summary>
    /// Master Card
    /// </summary>
    [Description("MasterCard")]
    MasterCard,
    
    /// <summary>
    /// Visa
    /// </summary>
    [Description("Visa")]
    Visa,

    /// <summary>
    /// AMEX
    /// </summary>
    [Description("AMEX")]
    AMEX,

    /// <summary>
    /// Discover
    /// </summary>
    [Description("Discover")]
    Discover
}
