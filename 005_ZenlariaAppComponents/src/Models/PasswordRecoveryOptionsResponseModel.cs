/*
 * Lists the contact channels for password recovery, whether text messaging is enabled, and whether
 * security questions are set up.
 */
namespace Zenlaria.App.Components.Models
{
    public class PasswordRecoveryOptionsResponseModel
    {
        public string Email { get; set; }
        public string Phone { get; set; }
        public bool IsTextMessagingEnabled { get; set; }
        public bool IsSecurityQuestionsSetup { get; set; }
    }
}
