namespace Zenlaria.Shared.Api.Models.CustomerPortal.PasswordRecovery;

/// <summary>
/// Masked email section used when a user is locked out and needs to reset their password.
/// This masked email can then be used to send recovery email code.
/// </summary>
public class PasswordRecoveryEmail
{
    /// <summary>
    /// The masked email to show the user, such as "use***@example.com".
    /// </summary>
    public string MaskedEmail { get; set; }

    /// <summary>
    /// True if the email was sent successfully, otherwise false.
    /// </summary>
    public bool IsEmailSentSuccessfully { get; set; }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public PasswordRecoveryEmail()
    {

    }
}
