// Stand-in for the classic LMS site and the LMS API's sign-in: the products document, logon.aspx
// (a plain sign-in form against the seeded users), the hand-off back to the app's /h/{guid},
// the JWT hand-off/extend/authenticate endpoints, and a plain page for any other classic page
// (a customer page viewed there joins the signed-in user's recent-customers cookie the app reads).
using System.Collections.Concurrent;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Zenlaria.Shared.Api.Models.System;

namespace LmsApi;

public static class ClassicSite
{
    private const string SessionCookie = "ClassicLmsSession";

    private record Handoff(uint UserId, string ReturnUrl);

    // One-time hand-off guids and the classic site's signed-in sessions (cookie value -> user).
    private static ConcurrentDictionary<string, Handoff> Handoffs(Store s) => s.State<ConcurrentDictionary<string, Handoff>>("handoffs");
    private static ConcurrentDictionary<string, uint> Sessions(Store s) => s.State<ConcurrentDictionary<string, uint>>("classicSessions");
    private static ConcurrentDictionary<uint, List<uint>> RecentCustomers(Store s) => s.State<ConcurrentDictionary<uint, List<uint>>>("recentCustomers");

    public static string BaseUrl(HttpRequest request) => $"{request.Scheme}://{request.Host}";

    public static void Map(WebApplication app)
    {
        app.MapGet("/products.json", (HttpRequest request, IConfiguration configuration) =>
        {
            var self = BaseUrl(request);
            return Json.Ok(new RelatedProducts
            {
                ApiUrl = self,
                ClassicLmsUrl = self,
                CustomerPortalUrl = self + "/customerportal",
                BlazorCustomerPortalUrl = self + "/customerportal",
                RetailPortalUrl = self + "/retailportal",
                ApplicationUrl = self + "/application",
                OmniaLmsUrl = configuration["AppUrl"],
            });
        });

        app.MapGet("/logon.aspx", (HttpRequest request, HttpResponse response, IConfiguration configuration, Store store) =>
        {
            var returnUrl = request.Query["ReturnUrl"].ToString();
            var cookie = request.Cookies[SessionCookie];
            if (request.Query["signout"] == "1")
            {
                if (cookie is not null) Sessions(store).TryRemove(cookie, out _);
                response.Cookies.Delete(SessionCookie);
            }
            else if (cookie is not null && Sessions(store).TryGetValue(cookie, out var signedIn))
            {
                return Results.Redirect(HandoffUrl(store, configuration, signedIn, returnUrl));
            }
            return LogonPage(returnUrl, null);
        });

        app.MapPost("/logon.aspx", async (HttpRequest request, HttpResponse response, Store store, IConfiguration configuration) =>
        {
            var form = await request.ReadFormAsync();
            var returnUrl = form["ReturnUrl"].ToString();
            var user = store.Users().Where(u => string.Equals(u.LogonName, form["username"], StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (user is null || user.Password != form["password"])
            {
                return LogonPage(returnUrl, "Invalid username or password.");
            }
            var session = Guid.NewGuid().ToString("N");
            Sessions(store)[session] = user.Id;
            response.Cookies.Append(SessionCookie, session, new CookieOptions { HttpOnly = true });
            return Results.Redirect(HandoffUrl(store, configuration, user.Id, returnUrl));
        });

        app.MapGet("/api/authenticate/handoff/Lms/{guid}", (string guid, Store store, Tokens tokens) =>
        {
            if (!Handoffs(store).TryRemove(guid, out var handoff)) return Results.NotFound();
            var user = store.Users().Find(handoff.UserId);
            var jwt = tokens.Issue(user);
            // ApiToken is always an empty string in this handoff answer, and only Jwt carries a
            // token.
            return Json.Ok(new
            {
                Jwt = jwt,
                Handoff = new
                {
                    UserId = user.Id,
                    Username = user.LogonName,
                    user.CompanyId,
                    user.StoreId,
                    user.RoleId,
                    ApiToken = string.Empty,
                    user.RoleName,
                    user.Email,
                    ReturnUrl = handoff.ReturnUrl,
                    User = UserEndpoints.ToUser(store, user),
                    Expiration = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler().ReadJwtToken(jwt).ValidTo,
                }
            });
        });

        app.MapPost("/api/authenticate/extend", async (HttpRequest request, Store store, Tokens tokens) =>
        {
            var body = await Json.Body<ExtendRequest>(request);
            var userId = tokens.UserIdOf(body?.Token);
            if (userId is null) return Results.Unauthorized();
            return Json.Ok(new { Token = tokens.Issue(store.Users().Find(userId.Value)) });
        });

        app.MapPost("/api/authenticate/authenticateV2", async (HttpRequest request, Store store, Tokens tokens) =>
        {
            var body = await Json.Body<LogonRequest>(request);
            var user = store.Users().Where(u => string.Equals(u.LogonName, body?.UserName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (user is null || user.Password != body.Password) return Results.Unauthorized();
            var jwt = tokens.Issue(user);
            var handler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
            // api_token is always an empty string, and auth_token carries the only token.
            return Json.Ok(new Dictionary<string, object>
            {
                ["companyId"] = user.CompanyId,
                ["id"] = user.Id,
                ["roleId"] = user.RoleId,
                ["auth_token"] = jwt,
                ["expires_in"] = handler.ReadJwtToken(jwt).ValidTo,
                ["api_token"] = string.Empty,
            });
        });

        // Any other classic page (it fills the app's iframe), util/heartbeat.ashx included; the
        // site's root is its home page, default.aspx.
        app.MapGet("/", (HttpRequest request) => ClassicPage("default.aspx" + request.QueryString));
        app.MapFallback("{*path}", (HttpRequest request, HttpResponse response, Store store) =>
        {
            var path = request.Path.Value ?? string.Empty;
            if (!path.EndsWith(".aspx", StringComparison.OrdinalIgnoreCase) && !path.EndsWith(".ashx", StringComparison.OrdinalIgnoreCase))
            {
                return Results.NotFound();
            }
            return ClassicPage(path.TrimStart('/') + request.QueryString, RememberCustomer(request, response, store));
        });
    }

    private static IResult ClassicPage(string page, bool recentCustomersChanged = false)
        => Results.Content($"<!DOCTYPE html><html><head><title>Classic LMS</title></head><body><h1>Classic LMS</h1><p class=\"classic-page\">{WebUtility.HtmlEncode(page)}</p>"
            + (recentCustomersChanged ? "<script>parent.postMessage({ recentCustomers: true }, \"*\");</script>" : string.Empty) + "</body></html>", "text/html");

    /// <summary>
    /// A customer page (customer/...?id=N) viewed by a signed-in user puts that customer first in the
    /// user's recent customers (five at most), written to the cookie "recentCustomer " + base64 of
    /// "cid:{company} uid:{user} sid:{store}" (no '='), its value base64 JSON [{CustomerId, CustomerName}].
    /// </summary>
    private static bool RememberCustomer(HttpRequest request, HttpResponse response, Store store)
    {
        var session = request.Cookies[SessionCookie];
        if (!request.Path.Value!.Contains("customer/", StringComparison.OrdinalIgnoreCase) || !uint.TryParse(request.Query["id"], out var id)
            || CustomerEndpoints.Customers(store).Find(id) is null || session is null || !Sessions(store).TryGetValue(session, out var userId))
            return false;
        var user = store.Users().Find(userId);
        var recent = RecentCustomers(store).GetOrAdd(userId, _ => new List<uint>());
        lock (recent)
        {
            recent.Remove(id);
            recent.Insert(0, id);
            if (recent.Count > 5) recent.RemoveAt(5);
            var list = recent.Select(c => CustomerEndpoints.Customers(store).Find(c)).Select(c => new { CustomerId = c.Id, CustomerName = $"{c.FirstName} {c.LastName}" });
            var name = "recentCustomer " + Convert.ToBase64String(Encoding.UTF8.GetBytes($"cid:{user.CompanyId} uid:{user.Id} sid:{user.StoreId}")).Replace("=", "");
            response.Headers.Append("Set-Cookie", $"{name}={Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(list)))}; Path=/");
        }
        return true;
    }

    private static string HandoffUrl(Store store, IConfiguration configuration, uint userId, string returnUrl)
    {
        var guid = Guid.NewGuid().ToString();
        if (!string.IsNullOrWhiteSpace(returnUrl) && !returnUrl.StartsWith('/')) returnUrl = "/" + returnUrl;
        Handoffs(store)[guid] = new Handoff(userId, string.IsNullOrWhiteSpace(returnUrl) ? null : returnUrl);
        return $"{(configuration["AppUrl"] ?? "http://127.0.0.1:5000").TrimEnd('/')}/h/{guid}";
    }

    private static IResult LogonPage(string returnUrl, string error)
    {
        var message = error is null ? string.Empty : $"<p class=\"error\" id=\"logon-error\">{WebUtility.HtmlEncode(error)}</p>";
        var html = $$"""
            <!DOCTYPE html>
            <html><head><title>Zenlaria LMS - Sign in</title>
            <style>body{font-family:Verdana,Arial,sans-serif;background:#2c4d84}form{width:20rem;margin:4rem auto;padding:2rem;background:#fff}
            input{display:block;width:100%;margin:0 0 1rem;padding:.6rem;box-sizing:border-box}.error{color:#fff;background:#e05353;padding:.5rem}</style></head>
            <body><form method="post" action="logon.aspx">
            <h2>Zenlaria LMS</h2>{{message}}
            <input type="hidden" name="ReturnUrl" value="{{WebUtility.HtmlEncode(returnUrl)}}" />
            <label for="username">Username</label><input id="username" name="username" autocomplete="username" />
            <label for="password">Password</label><input id="password" name="password" type="password" autocomplete="current-password" />
            <input type="submit" id="login" value="Sign in" />
            </form></body></html>
            """;
        return Results.Content(html, "text/html");
    }

    private class ExtendRequest
    {
        public string Token { get; set; }
    }

    private class LogonRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
