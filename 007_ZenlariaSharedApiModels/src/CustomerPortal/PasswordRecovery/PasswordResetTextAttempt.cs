namespace Zenlaria.Shared.Api.Models.CustomerPortal.PasswordRecovery;

/// <summary>
/// Determines how many attempts remaining a user has for the text/answer question.
/// </summary>
public class PasswordResetTextAttempt
{
    /// <summary>
    /// The number of attempt this question is at. For instance, first attempt would be 1, second attempt would be 2.
    /// </summary>
    public int AttemptNumber { get; set; }

    /// <summary>
    /// The attempts remaining to choose current question correctly.
    /// </summary>
    public int AttemptsRemaining { get; set; }
}
