/*
 * Maps UserKind values to short strings under one claim type and back again. ToClaim and
 * ToClaimValue write a kind. GetUserKindClaim returns the first claim of that type, and ToUserKind
 * reads it back, giving null when the claim is absent or of another type.
 */
using System.Security.Claims;

namespace Zenlaria.Lms.Api.Enumeration;

public static class UserKindClaims
{
    public const string ClaimType = "x-uk";

    public const string CustomerPortal = "cp";
    public const string RetailPortal = "rp";
    public const string LoanManagementSystem = "lms";
    public const string None = "none";

    public static Claim ToClaim(this UserKind kind)
    {
        return new Claim(ClaimType, kind.ToClaimValue());
    }

    public static string ToClaimValue(this UserKind kind)
    {
        // Any kind not listed here, None included, becomes "none", so those kinds cannot be told
        // apart once written.
        return kind switch
        {
            UserKind.LoanManagementSystemUser => LoanManagementSystem,
            UserKind.RetailPortalUser => RetailPortal,
            UserKind.CustomerPortalUser => CustomerPortal,
            _ => None
        };
    }

    public static Claim? GetUserKindClaim(this ClaimsIdentity identity)
    {
        if (identity == null) return null;

        return identity.FindFirst(ClaimType);
    }

    public static Claim? GetUserKindClaim(this ClaimsPrincipal principal)
    {
        if (principal == null) return null; 
        
        return principal.FindFirst(ClaimType);
    }

    public static UserKind ToUserKind(this string value)
    {
        // Matching is exact and case-sensitive, so "LMS" and "none" both give UserKind.None.
        return value switch
        {
            LoanManagementSystem => UserKind.LoanManagementSystemUser,
            CustomerPortal => UserKind.CustomerPortalUser,
            RetailPortal => UserKind.RetailPortalUser,
            _ => UserKind.None
        };
    }

    /// <summary>
    /// Null means there is no usable claim. It differs from UserKind.None, which a claim of the
    /// right type with an unknown value yields.
    /// </summary>
    public static UserKind? ToUserKind(this Claim? claim)
    {
        if (claim == null) return null;

        if (claim.Type != ClaimType) return null;

        return claim.Value.ToUserKind();
    }
}
