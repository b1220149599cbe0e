namespace Zenlaria.Shared.Api.Models.CustomerPortal.PasswordRecovery;

/// <summary>
/// Determines a random security question and how many attempts they have to answer it correctly.
/// </summary>
public class PasswordResetQuestion
{
    /// <summary>
    /// Random question ID that can be used to check answer validity.
    /// </summary>
    public int QuestionId { get; set; }

    /// <summary>
    /// Determines the random question to ask for password recovery.
    /// </summary>
    public string QuestionText { get; set; }

    /// <summary>
    /// The number of attempt this question is at. For instance, first attempt would be 1, second attempt would be 2.
    /// </summary>
    public int AttemptNumber { get; set; }

    /// <summary>
    /// The attempts remaining to choose current question correctly.
    /// </summary>
    public int AttemptsRemaining { get; set; }
}
