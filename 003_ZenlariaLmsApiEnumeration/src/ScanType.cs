namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// ScanType
/// </summary>
public enum ScanType
{
    /// <summary>
    /// None
    /// </summary>
    None = 0,
    /// <summary>
    /// Check
    /// </summary>
    Check = 1,
    /// <summary>
    /// ID
    /// </summary>
    ID = 2,
    /// <summary>
    /// CardRead
    /// </summary>
    CardRead = 3,
    /// <summary>
    /// Other
    /// </summary>
    Other = 4,
    /// <summary>
    /// Photo
    /// </summary>
    Photo = 5,
    /// <summary>
    /// TWAIN
    /// </summary>
    TWAIN = 6,
    /// <summary>
    /// Document
    /// </summary>
    Document = 7
}
