namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Note Type
/// </summary>
public enum NoteType
{
    /// <summary>
    /// Note is user made note
    /// </summary>
    UserNote = 1,
    /// <summary>
    /// Note is a user made note about an error message
    /// </summary>
    ErrorMessage
}
