namespace Zenlaria.Lms.Api.Enumeration.Ach;

/// <summary>
/// AchType
/// </summary>
public enum AchType
{
    /// <summary>
    /// Debit
    /// </summary>
    Debit,
    /// <summary>
    /// Credit
    /// </summary>
    Credit
}
