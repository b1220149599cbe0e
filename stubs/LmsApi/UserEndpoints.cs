// Stand-in for the LMS API's user endpoints: the signed-in user's profile, menu, company messages,
// style preferences and named preferences, group domains, roles, user search, report types and
// the error log.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Administration;
using Zenlaria.Shared.Api.Models.User;

namespace LmsApi;

/// <summary>A user of the LMS as the stand-in stores it (the sign-in password included).</summary>
public class UserRecord
{
    public uint Id { get; set; }
    public string LogonName { get; set; }
    public string Password { get; set; }
    public string Fullname { get; set; }
    public string Initials { get; set; }
    public string Email { get; set; }
    public uint CompanyId { get; set; }
    public uint StoreId { get; set; }
    public uint RoleId { get; set; }
    public string RoleName { get; set; }
    public UserType UserType { get; set; }
    public UserKind Kind { get; set; }
    public List<int> GroupIds { get; set; } = new();
    public List<uint> ReportTypeIds { get; set; } = new();
    public int IdleTimeout { get; set; }
}

/// <summary>A user's named preference as stored (with a row id).</summary>
public class StoredPreference : UserPreference
{
    public uint Id { get; set; }
}

/// <summary>An exception the app reported through api/Error/Save.</summary>
public class ErrorRecord
{
    public uint Id { get; set; }
    public uint? UserId { get; set; }
    public DateTime LoggedUtc { get; set; }
    public JToken Exception { get; set; }
}

public static class Paging
{
    /// <summary>One page (1-based) of the items; a page size of 0 or less answers them all.</summary>
    public static PagedResult<T> Page<T>(IEnumerable<T> items, int page, int pageSize)
    {
        var list = items.ToList();
        page = Math.Max(page, 1);
        var pageItems = pageSize > 0 ? list.Skip((page - 1) * pageSize).Take(pageSize) : list;
        return new PagedResult<T> { TotalCount = list.Count, Page = page, PageSize = pageSize, Items = pageItems.ToArray() };
    }
}

public static class UserEndpoints
{
    public static Table<UserRecord> Users(this Store store) => store.Table<UserRecord>("users");

    private static Table<StoredPreference> Preferences(Store store) => store.Table<StoredPreference>("userPreferences");

    public static User ToUser(Store store, UserRecord user)
    {
        var company = SystemEndpoints.Company(store);
        var storeRow = SystemEndpoints.Stores(store).Find(user.StoreId);
        return new User
        {
            UserId = user.Id,
            CompanyId = user.CompanyId,
            CompanyName = company?.Name,
            StoreId = user.StoreId,
            SelectedStoreName = storeRow?.Name,
            TypeName = user.RoleName,
            Location = storeRow?.Name,
            StoreBusinessDate = DateTime.Today,
            LogonName = user.LogonName,
            Initials = user.Initials,
            Fullname = user.Fullname,
            Email = user.Email,
            Groups = Groups(store, user),
            IsProd = false,
            IdleTimeout = user.IdleTimeout,
            UserType = user.UserType,
        };
    }

    private static List<GroupDomain> Groups(Store store, UserRecord user)
        => store.Table<GroupDomain>("groupDomains", nameof(GroupDomain.GroupId)).Where(g => user.GroupIds.Contains(g.GroupId));

    private static List<DrawerItem> Menu(Store store, string culture)
    {
        var menus = store.Value<Dictionary<string, List<DrawerItem>>>("menus");
        return menus.TryGetValue(culture ?? string.Empty, out var menu) ? menu : menus["en-US"];
    }

    private static List<CompanyMessage> Messages(Store store, UserRecord user)
        => store.Table<CompanyMessage>("companyMessages").Where(m => m.Status != false
            && (m.CompanyId is null || m.CompanyId == user.CompanyId)
            && (m.ExpireDate is null || m.ExpireDate > DateTime.Now));

    public static Table<LmsStylePreference> StylePreferences(Store store) => store.Table<LmsStylePreference>("lmsStylePreferences");

    private static List<LmsStylePreference> Styles(Store store, UserRecord user)
        => StylePreferences(store).Where(s => s.CompanyId == user.CompanyId).OrderBy(s => s.TypeId).ToList();

    private static StoredPreference Preference(Store store, UserRecord user, string name)
        => Preferences(store).Where(p => p.UserId == user.Id && p.CompanyId == user.CompanyId && p.Name == name).FirstOrDefault();

    public static void Map(WebApplication app)
    {
        app.MapGet("/api/User/GetSystemInfo", (HttpContext c, Store s) => Json.Ok(ToUser(s, Tokens.CurrentUser(c))));
        app.MapGet("/api/User/GetNavMenuConfig/{culture?}", (string? culture, Store s) => Json.Ok(Menu(s, culture)));
        app.MapGet("/api/User/GetSystemMessage", (HttpContext c, Store s) => Json.Ok(Messages(s, Tokens.CurrentUser(c))));
        app.MapGet("/api/User/GetUserGroupDomains", (HttpContext c, Store s) => Json.Ok(Groups(s, Tokens.CurrentUser(c))));
        app.MapGet("/api/user/GetLmsStylePreferences", (HttpContext c, Store s) => Json.Ok(Styles(s, Tokens.CurrentUser(c))));

        app.MapPost("/api/user/SaveLmsStylePreferences", async (HttpContext c, Store s) =>
        {
            var user = Tokens.CurrentUser(c);
            var table = StylePreferences(s);
            foreach (var preference in await Json.Body<List<LmsStylePreference>>(c.Request) ?? new())
            {
                preference.CompanyId = user.CompanyId;
                var stored = table.Where(p => p.CompanyId == user.CompanyId && p.TypeId == preference.TypeId).FirstOrDefault();
                preference.Id = stored?.Id ?? 0;
                table.Save(preference);
            }
            return Json.Ok(Styles(s, user));
        });

        app.MapGet("/api/user/preference/{name?}", (HttpContext c, Store s, string? name) => Json.Ok(Preference(s, Tokens.CurrentUser(c), name ?? string.Empty)));

        app.MapPost("/api/user/preference/{name?}", async (HttpContext c, Store s, string? name) =>
        {
            var user = Tokens.CurrentUser(c);
            var value = await Json.Body<string>(c.Request);
            lock (s.Gate)
            {
                var preference = Preference(s, user, name ?? string.Empty);
                if (preference is null)
                {
                    preference = new StoredPreference { UserId = user.Id, CompanyId = user.CompanyId, Name = name ?? string.Empty };
                    Preferences(s).Save(preference);
                }
                preference.Value = value;
                return Json.Ok(preference);
            }
        });

        // With an invariant culture (empty name) the app sends only the preference segment.
        app.MapGet("/api/user/GetUserData/{preferenceName}", (HttpContext c, Store s, string preferenceName) => UserData(c, s, "en-US", preferenceName));
        app.MapGet("/api/user/GetUserData/{culture}/{preferenceName}", (HttpContext c, Store s, string culture, string preferenceName) => UserData(c, s, culture, preferenceName));

        app.MapPost("/api/Error/Save", async (HttpContext c, Store s, Tokens tokens) =>
        {
            var header = c.Request.Headers.Authorization.ToString();
            var error = new ErrorRecord
            {
                UserId = tokens.UserIdOf(header.StartsWith("Bearer ") ? header[7..] : null),
                LoggedUtc = DateTime.UtcNow,
                Exception = await Json.Body<JToken>(c.Request),
            };
            s.Table<ErrorRecord>("errors").Save(error);
            return Results.Ok();
        });

        app.MapGet("/api/roles", (Store s) => Json.Ok(Roles(s).All()));

        app.MapPost("/api/user/search", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<UserSearchRequest>(c.Request) ?? new UserSearchRequest();
            var teams = AdminEndpoints.Teams(s).All();
            var users = s.Users().Where(u =>
                (string.IsNullOrWhiteSpace(request.Keyword)
                    || (u.Fullname ?? string.Empty).Contains(request.Keyword, StringComparison.OrdinalIgnoreCase)
                    || (u.Email ?? string.Empty).Contains(request.Keyword, StringComparison.OrdinalIgnoreCase)
                    || (u.LogonName ?? string.Empty).Contains(request.Keyword, StringComparison.OrdinalIgnoreCase))
                && (request.UserTypes is not { Length: > 0 } || request.UserTypes.Contains(u.UserType))
                && (request.RoleIds is not { Length: > 0 } || request.RoleIds.Contains(u.RoleId))
                && (request.TeamIds is not { Length: > 0 } || teams.Any(t => request.TeamIds.Contains(t.Id ?? 0) && AdminEndpoints.MemberIds(t).Contains(u.Id))))
                .OrderBy(u => u.Fullname)
                .Select(ToSearchUser);
            return Json.Ok(Paging.Page(users, request.Page, request.PageSize));
        });

        app.MapPost("/api/user/searched", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<UserPreviouslySearchedRequest>(c.Request);
            var ids = request?.UserIds ?? Array.Empty<uint>();
            return Json.Ok(s.Users().Where(u => ids.Contains(u.Id)).Select(ToSearchUser).ToArray());
        });

        app.MapPost("/api/company/user", async (HttpContext c, Store s) =>
        {
            var roleIds = await Json.Body<uint[]>(c.Request) ?? Array.Empty<uint>();
            var company = Tokens.CurrentUser(c).CompanyId;
            return Json.Ok(s.Users().Where(u => u.CompanyId == company && (roleIds.Length == 0 || roleIds.Contains(u.RoleId)))
                .Select(u => new ApiUser { UserId = u.Id, DisplayName = u.Fullname }).ToArray());
        });

        app.MapGet("/api/user/reports", (HttpContext c, Store s) =>
        {
            var user = Tokens.CurrentUser(c);
            return Json.Ok(ReportTypes(s).Where(r => user.ReportTypeIds.Contains(r.ReportTypeId)).OrderBy(r => r.SortOrder).ToArray());
        });
    }

    private static IResult UserData(HttpContext c, Store s, string culture, string preferenceName)
    {
        var user = Tokens.CurrentUser(c);
        return Json.Ok(new UserData
        {
            User = ToUser(s, user),
            Menu = Menu(s, culture),
            CompanyMessages = Messages(s, user),
            LmsStylePreferences = Styles(s, user),
            UserPreference = Preference(s, user, preferenceName),
        });
    }

    public static Table<Role> Roles(Store s) => s.Table<Role>("roles");

    public static Table<ReportType> ReportTypes(Store s) => s.Table<ReportType>("reportTypes", nameof(ReportType.ReportTypeId));

    public static UserSearchUser ToSearchUser(UserRecord u) => new()
    {
        UserId = u.Id,
        FullName = u.Fullname,
        Email = u.Email,
        UserType = u.UserType,
        RoleId = u.RoleId,
        RoleName = u.RoleName,
    };
}
