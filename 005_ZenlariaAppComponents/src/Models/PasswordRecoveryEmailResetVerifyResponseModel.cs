/*
 * Holds the result of an email reset check: a verified flag and a reset token.
 */
namespace Zenlaria.App.Components.Models
{
    public class PasswordRecoveryEmailResetVerifyResponseModel
    {
        public bool IsVerified { get; set; }
        public string ResetToken { get; set; }
    }
}
