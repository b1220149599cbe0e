// Stand-in for the LMS API's token service: issues and checks the signed JWT the app carries as
// its bearer token (key and lifetime from settings "Jwt:Key" and "Jwt:Minutes").
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;

namespace LmsApi;

public class Tokens
{
    private readonly SymmetricSecurityKey key;
    private readonly TimeSpan lifetime;
    private readonly JwtSecurityTokenHandler handler = new() { MapInboundClaims = false };

    public Tokens(IConfiguration configuration)
    {
        key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(configuration["Jwt:Key"] ?? throw new InvalidOperationException("Jwt:Key is not set")));
        lifetime = TimeSpan.FromMinutes(configuration.GetValue("Jwt:Minutes", 20));
    }

    public string Issue(UserRecord user)
    {
        var now = DateTime.UtcNow;
        var token = new JwtSecurityToken(
            issuer: "lms-api",
            audience: "lms-app",
            claims: new[]
            {
                new Claim(JwtRegisteredClaimNames.Sub, user.Id.ToString()),
                new Claim(JwtRegisteredClaimNames.UniqueName, user.LogonName),
                new Claim(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString()),
                new Claim("companyId", user.CompanyId.ToString()),
                new Claim("storeId", user.StoreId.ToString()),
                new Claim("role", user.RoleName ?? string.Empty),
            },
            notBefore: now,
            expires: now.Add(lifetime),
            signingCredentials: new SigningCredentials(key, SecurityAlgorithms.HmacSha256));
        return handler.WriteToken(token);
    }

    /// <summary>The user id of a token signed here and not yet expired; null otherwise.</summary>
    public uint? UserIdOf(string token)
    {
        if (string.IsNullOrWhiteSpace(token)) return null;
        try
        {
            var principal = handler.ValidateToken(token, new TokenValidationParameters
            {
                ValidIssuer = "lms-api",
                ValidAudience = "lms-app",
                IssuerSigningKey = key,
                ClockSkew = TimeSpan.Zero,
            }, out _);
            return uint.TryParse(principal.FindFirst(JwtRegisteredClaimNames.Sub)?.Value, out var id) ? id : null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private static readonly string[] OpenPaths = { "/api/authenticate", "/api/Error/Save", "/api/System/Suffix/GetSuffixList" };

    /// <summary>
    /// Every api/* call but sign-in, the error log and the suffix list (sent with the API key only) needs a valid bearer token; the signed-in
    /// user is kept in HttpContext.Items for the endpoints (see CurrentUser).
    /// </summary>
    public static async Task RequireBearer(HttpContext context, RequestDelegate next)
    {
        var path = context.Request.Path;
        if (path.StartsWithSegments("/api") && !OpenPaths.Any(p => path.StartsWithSegments(p, StringComparison.OrdinalIgnoreCase)))
        {
            var header = context.Request.Headers.Authorization.ToString();
            var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..].Trim() : null;
            var userId = context.RequestServices.GetRequiredService<Tokens>().UserIdOf(token);
            var user = userId is null ? null : context.RequestServices.GetRequiredService<Store>().Users().Find(userId.Value);
            if (user is null)
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
            context.Items[nameof(UserRecord)] = user;
        }
        await next(context);
    }

    public static UserRecord CurrentUser(HttpContext context) => context.Items[nameof(UserRecord)] as UserRecord;
}
