using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// A high-level designation for a customer search.
/// </summary>
public enum CustomerSearchScope
{
    /// <summary>
    /// Global Search
    /// </summary>
    [Description("global")]
    Global = 0,

    /// <summary>
    /// Zone Search
    /// </summary>
    [Description("zone")]
    Zone = 1,

    /// <summary>
    /// Division Search
    /// </summary>
    [Description("division")]
    Division = 2,

    /// <summary>
    /// Region Search
    /// </summary>
    [Description("region")]
    Region = 3,

    /// <summary>
    /// District Search
    /// </summary>
    [Description("district")]
    District = 4,

    /// <summary>
    /// Store Search
    /// </summary>
    [Description("store")]
    Store = 5,

    /// <summary>
    /// CorporationId Search
    /// </summary>
    [Description("corp id")]
    CorporationId = 6
}
