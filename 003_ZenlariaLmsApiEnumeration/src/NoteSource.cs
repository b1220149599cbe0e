namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Source of note
/// </summary>
public enum NoteSource
{
    /// <summary>
    /// Zenlaria LMS
    /// </summary>
    ZenlariaLMS = 1,
    /// <summary>
    /// Customer Portal
    /// </summary>
    CustomerPortal,
    /// <summary>
    /// Other
    /// </summary>
    Other,
    /// <summary>
    /// Plaid
    /// </summary>
    Plaid
}
