/*
 * Carries a token and the user's first and last name, plus flags for security-question setup and
 * account lock.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Authentication;

public class AuthenticationResponse
{
    public string? Token { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public bool AreSecurityQuestionsSetup { get; set; }
    public bool IsAccountLocked { get; set; }
}
