namespace Zenlaria.Shared.Api.Models.Authentication;

/// <summary>
/// Answer of api/authenticate/extend: the renewed sign-in token (a JWT whose expiry is the new end
/// of the session).
/// </summary>
public class ZenlariaLmsAuthenticationExtendResponseModel
{
    public string Token { get; set; }
}
