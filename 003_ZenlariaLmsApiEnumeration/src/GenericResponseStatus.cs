namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// A standardized status for response processing.
/// </summary>
public enum GenericResponseStatus
{
    /// <summary>
    /// Request failed.
    /// </summary>
    Failure,

    /// <summary>
    /// Request succeeded.
    /// </summary>
    Success,

    /// <summary>
    /// Request succeed, but we have a few concerns.
    /// </summary>
    Warning
}
