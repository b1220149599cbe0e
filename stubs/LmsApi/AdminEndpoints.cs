// Stand-in for the LMS API's administration endpoints: teams, the common reports (ACH schedules,
// name look-ups), bulk data upload (SFTP is not rebuilt: the uploaded file is kept in memory),
// and the decision engine / document calls the customer and workflow screens make, answered from
// what is stored.
using System.Globalization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using Zenlaria.Shared.Api.Models.Administration;
using Zenlaria.Shared.Api.Models.BulkDataUpload;
using Zenlaria.Shared.Api.Models.Reports;
using Zenlaria.Shared.Api.Models.Reports.Common;

namespace LmsApi;

public class UploadRecord
{
    public uint Id { get; set; }
    public string Name { get; set; }
    public byte[] Content { get; set; }
    public uint UserId { get; set; }
    public DateTime UploadedUtc { get; set; }
}

/// <summary>A team as stored, with its company.</summary>
public class TeamRecord : Team
{
    public uint CompanyId { get; set; }
}

public static class AdminEndpoints
{
    public static Table<TeamRecord> Teams(Store s) => s.Table<TeamRecord>("teams");
    public static Table<RptAchSchedData> AchSchedules(Store s) => s.Table<RptAchSchedData>("achSchedules");
    public static Table<UploadRecord> Uploads(Store s) => s.Table<UploadRecord>("uploads");

    /// <summary>The team's members: the users who take its slots (its supervisors give them to others).</summary>
    public static uint[] MemberIds(Team team) => team.MemberUserIds ?? Array.Empty<uint>();

    /// <summary>What the user may do with a slot of the team: take it (a member), give it to others (a supervisor).</summary>
    public static (bool Self, bool Others) SlotRights(Team team, uint userId)
        => (team is not null && MemberIds(team).Contains(userId), team?.SupervisorUserIds?.Contains(userId) == true);

    private static string Names(Store s, uint[] ids)
    {
        var names = (ids ?? Array.Empty<uint>()).Select(id => s.Users().Find(id)?.Fullname).Where(n => n != null).ToList();
        return names.Count <= 3 ? string.Join(", ", names) : string.Join(", ", names.Take(3)) + $" +{names.Count - 3}";
    }

    private static DateTime? Date(string text) => DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;

    private static bool InRange(DateTime? value, string begin, string end)
        => (Date(begin) is not { } b || value >= b.Date) && (Date(end) is not { } e || value < e.Date.AddDays(1));

    public static void Map(WebApplication app)
    {
        app.MapGet("/api/teams", (HttpRequest q, HttpContext c, Store s) =>
        {
            int.TryParse(q.Query["Page"], out var page);
            int.TryParse(q.Query["PageSize"], out var pageSize);
            var teams = Teams(s).Where(t => t.CompanyId == Tokens.CurrentUser(c).CompanyId).OrderBy(t => t.SortOrder).ThenBy(t => t.Name)
                .Select(t => new TeamListItem { Id = t.Id ?? 0, Name = t.Name, IsActive = t.IsActive, SortOrder = t.SortOrder, SupervisorNamesSampleText = Names(s, t.SupervisorUserIds), MemberNamesSampleText = Names(s, t.MemberUserIds) });
            return Json.Ok(Paging.Page(teams, page, pageSize));
        });
        app.MapGet("/api/teams/names", (HttpContext c, Store s) => Json.Ok(Teams(s).Where(t => t.CompanyId == Tokens.CurrentUser(c).CompanyId).OrderBy(t => t.SortOrder)
            .Select(t => new TeamName { Id = t.Id, IsActive = t.IsActive, Name = t.Name, SortOrder = t.SortOrder }).ToArray()));
        app.MapGet("/api/teams/{teamId:int}", (uint teamId, Store s) => Teams(s).Find(teamId) is { } t ? Json.Ok(Json.Copy<Team>(t)) : Results.NotFound());
        app.MapPost("/api/teams", async (HttpContext c, Store s) =>
        {
            var team = Json.Copy<TeamRecord>(await Json.Body<Team>(c.Request));
            if (string.IsNullOrWhiteSpace(team?.Name)) return Results.BadRequest("A team needs a name.");
            team.Name = team.Name.Trim();
            team.CompanyId = Tokens.CurrentUser(c).CompanyId;
            team.Id = team.Id == 0 ? null : team.Id;
            var before = team.Id is null ? null : Teams(s).Find(team.Id.Value);
            var beforeCopy = before is null ? null : Json.Copy<Team>(before);
            var id = Teams(s).Save(team);
            CustomerEndpoints.RecordChange(s, Tokens.CurrentUser(c), "Team", "team", id, 0, beforeCopy, Json.Copy<Team>(team));
            return Json.Ok(id);
        });

        app.MapPost("/api/CommonReports/GetAchSchedules", async (HttpContext c, Store s) =>
        {
            var f = await Json.Body<ReportFilters>(c.Request) ?? new ReportFilters();
            return Json.Ok(AchSchedules(s).Where(a =>
                    (f.SelectedStore <= 0 || a.StoreId == f.SelectedStore)
                    && (string.IsNullOrWhiteSpace(f.SelectedStores) || f.SelectedStores.Split(',').Contains(a.StoreId.ToString()))
                    && (f.StatusFlag <= 0 || a.IsDeleted == (f.StatusFlag == 2 ? 1 : 0))
                    && InRange(a.LocalCreatedDt, f.CreatedDateBegin, f.CreatedDateEnd)
                    && InRange(a.SendDate, f.SendDateBegin, f.SendDateEnd)
                    && InRange(a.EeDate, f.EeDateBegin, f.EeDateEnd))
                .OrderBy(a => a.SendDate).ThenBy(a => a.Id).ToList());
        });
        app.MapPost("/api/CommonReports/GetNameValue", async (HttpContext c, Store s) =>
        {
            // The name of one row of a stored table: the row whose IdColumn is Id.
            var lookup = await Json.Body<ReportIdLookup>(c.Request);
            JArray rows = (lookup?.Table ?? string.Empty).ToLowerInvariant() switch
            {
                "store" or "stores" => JArray.FromObject(SystemEndpoints.Stores(s).All(), Json.Serializer),
                "region" or "regions" => JArray.FromObject(SystemEndpoints.Stores(s).All().GroupBy(x => x.RegionId).Select(g => new { Id = g.Key, Name = g.First().Region }), Json.Serializer),
                "district" or "districts" => JArray.FromObject(SystemEndpoints.Stores(s).All().GroupBy(x => x.DistrictId).Select(g => new { Id = g.Key, Name = g.First().District }), Json.Serializer),
                "user" or "users" => JArray.FromObject(s.Users().All(), Json.Serializer),
                var other => s.Value<JArray>(other),
            };
            // Column names are matched without case or underscores (full_name = Fullname).
            string Plain(string name) => (name ?? string.Empty).Replace("_", string.Empty).ToLowerInvariant();
            JToken Column(JObject r, string name) => r.Properties().FirstOrDefault(p => Plain(p.Name) == Plain(name))?.Value;
            var row = rows?.OfType<JObject>().FirstOrDefault(r => Column(r, lookup.IdColumn)?.ToString() == lookup.Id.ToString());
            return Results.Text(row is null ? string.Empty : Column(row, lookup.NameColumn)?.ToString() ?? string.Empty);
        });

        // The SFTP drop is not rebuilt: the connection is reported as configured when the seed names a host.
        app.MapGet("/api/BulkDataUpload/CheckSFTPConnectionStatus", (Store s) => Json.Ok(string.IsNullOrWhiteSpace(s.Value<string>("sftpHost")) ? "ConfigurationError" : "Success"));
        app.MapPost("/api/BulkDataUpload/Upload", async (HttpContext c, Store s) =>
        {
            var document = await Json.Body<DataUploadDocument>(c.Request);
            if (string.IsNullOrWhiteSpace(document?.Name) || document.Stream is not { Length: > 0 }) return Results.BadRequest("No file was sent.");
            Uploads(s).Save(new UploadRecord { Name = document.Name.Split('\\', '/').Last(), Content = document.Stream, UserId = Tokens.CurrentUser(c).Id, UploadedUtc = DateTime.UtcNow });
            return Results.Text($"{document.Name.Split('\\', '/').Last()} uploaded ({document.Stream.Length} bytes).");
        });
        app.MapGet("/api/BulkDataUpload/Files", (Store s) => Json.Ok(Uploads(s).All().Select(u => new { u.Id, u.Name, Size = u.Content.Length, u.UploadedUtc })));
    }
}
