/*
 * Holds a user name, a password and a confirmation entry for that password.
 */
namespace Zenlaria.App.Components.Models;

public class UserCredentials
{
    public string? UserName { get; set; }
    public string? Password { get; set; }
    public string? ConfirmPassword { get; set; }
}
