// Stand-in for the LMS API's documents (uploads kept in memory and served back from /files/{id}),
// vehicle photos, scanned checks, customer-requested documents, the company rules the app reads,
// and the third-party OFAC and decision-engine calls, answered from the seeded lists.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using Newtonsoft.Json.Linq;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.DecisionEngine;
using Zenlaria.Lms.Api.Enumeration.Document;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Shared.Api.Models.Ofac;
using Zenlaria.Shared.Api.Models.System;
using DecisionEngineLog = Zenlaria.Database.Model.DecisionEngineLog;

namespace LmsApi;

/// <summary>A stored document with its content.</summary>
public class DocumentRecord : ExternalDocument
{
    public byte[] Content { get; set; }
    public uint ObjectMaster { get; set; }
}

public class RequestedDocumentRecord : CustomerRequestedDocumentResponseModel
{
    public uint DocumentId { get; set; }
}

public class VehiclePhotoRecord : VehiclePhoto
{
    public byte[] Content { get; set; }
}

public static class DocumentEndpoints
{
    public static Table<DocumentRecord> Documents(Store s) => s.Table<DocumentRecord>("documents");
    public static Table<RequestedDocumentRecord> Requested(Store s) => s.Table<RequestedDocumentRecord>("customerRequestedDocuments", nameof(CustomerRequestedDocumentResponseModel.CustomerRequestedDocumentId));
    public static Table<VehiclePhotoRecord> VehiclePhotos(Store s) => s.Table<VehiclePhotoRecord>("vehiclePhotos");

    private static string FileUrl(HttpRequest request, uint id) => $"{ClassicSite.BaseUrl(request)}/files/{id}";

    private static ExternalDocument Answer(HttpRequest request, DocumentRecord d)
    {
        var document = Json.Copy<ExternalDocument>(d);
        document.Url = FileUrl(request, d.Id);
        return document;
    }

    private static DocumentRecord Store(Store s, UserRecord user, uint recordId, uint objectMaster, ExternalDocumentType type, string fileName, byte[] content)
    {
        var document = new DocumentRecord
        {
            CompanyId = user.CompanyId, StoreId = user.StoreId, UserId = user.Id, RecordId = recordId, MasterId = objectMaster, ObjectMaster = objectMaster,
            DocumentTypeId = (uint)type, UploadDate = DateTime.Now, DocumentTitle = fileName, DocumentFilename = fileName, DocumentState = "Active", Content = content ?? Array.Empty<byte>(),
        };
        Documents(s).Save(document);
        return document;
    }

    /// <summary>
    /// The value of each asked rule: a value set through SetRuleValue, else the seeded one (a
    /// store's own value "Rule@storeId" first); unset rules answer null.
    /// </summary>
    public static List<ZenlariaRule> RuleValues(Store s, IEnumerable<Rule> rules, uint storeId)
    {
        var values = s.Value<Dictionary<string, JToken>>("rules") ?? new();
        foreach (var set in s.Table<RuleRecord>("ruleValues").All()) values[set.Name] = set.Value;
        return rules.Select(rule => new ZenlariaRule
        {
            Rule = rule,
            Value = (values.TryGetValue($"{rule}@{storeId}", out var v) || values.TryGetValue(rule.ToString(), out v)) ? v.ToObject<object>() : null,
        }).ToList();
    }

    public class RuleRecord
    {
        public uint Id { get; set; }
        public string Name { get; set; }
        public JToken Value { get; set; }
    }

    public static void Map(WebApplication app)
    {
        app.MapPost("/api/System/GetRuleValues/{storeId}/{loanModelId}", async (uint storeId, HttpContext c, Store s) =>
            Json.Ok(RuleValues(s, await Json.Body<List<Rule>>(c.Request) ?? new(), storeId)));

        // Changes a company rule (name "Rule" or "Rule@storeId") and tells the apps on /hubs/omnia to drop their cached rules.
        app.MapPost("/api/System/SetRuleValue/{name}", async (string name, HttpContext c, Store s, IHubContext<OmniaHub> hub) =>
        {
            var value = await Json.Body<JToken>(c.Request);
            var table = s.Table<RuleRecord>("ruleValues");
            table.Save(new RuleRecord { Id = table.Where(r => r.Name == name).FirstOrDefault()?.Id ?? 0, Name = name, Value = value });
            await hub.Clients.Group(OmniaHub.Group).SendAsync("ClearOmniaCacheEvent", new { });
            return Results.Ok();
        });

        app.MapGet("/files/{id}", (uint id, Store s) => Documents(s).Find(id) is { } d ? Results.File(d.Content, "application/octet-stream", d.DocumentFilename) : Results.NotFound());
        app.MapGet("/api/document/{documentType:int}/{objectType:int}/{recordId:int}", (uint documentType, uint objectType, uint recordId, HttpContext c, Store s) =>
            Json.Ok(Documents(s).Where(d => d.DocumentTypeId == documentType && d.ObjectMaster == objectType && d.RecordId == recordId && d.DocumentState == "Active").Select(d => Answer(c.Request, d)).ToArray()));
        app.MapPost("/api/document", async (HttpContext c, Store s) =>
        {
            var body = await Json.Body<JObject>(c.Request);
            var document = Store(s, Tokens.CurrentUser(c), (uint)body["RecordId"], (uint?)body["ObjectType"] ?? 0, (ExternalDocumentType)((int?)body["DocumentType"] ?? 0), (string)body["FileName"], body["FileData"]?.ToObject<byte[]>());
            return Json.Ok(document.Id);
        });
        app.MapPost("/api/document/PostScannedDocument", async (HttpContext c, Store s) =>
        {
            var scan = await Json.Body<PostScannedDocumentRequest>(c.Request);
            if (scan?.FrontImageData is not { Length: > 0 }) return Json.Ok(false);
            var user = Tokens.CurrentUser(c);
            Store(s, user, scan.RecordId, (uint)ObjectMaster.Customer, default, scan.FrontImageName ?? "check-front", scan.FrontImageData);
            if (scan.BackImageData is { Length: > 0 }) Store(s, user, scan.RecordId, (uint)ObjectMaster.Customer, default, scan.BackImageName ?? "check-back", scan.BackImageData);
            return Json.Ok(true);
        });
        app.MapPost("/api/document/PostCustomerRequestedDocument", async (HttpContext c, Store s) =>
        {
            var body = await Json.Body<JObject>(c.Request);
            var user = Tokens.CurrentUser(c);
            var customerId = (uint)body["CustomerId"];
            var type = (ExternalDocumentType)((int?)body["DocumentType"] ?? 0);
            var document = Store(s, user, customerId, (uint)ObjectMaster.Customer, type, (string)body["FileName"], body["FileData"]?.ToObject<byte[]>());
            var request = Requested(s).Find((uint?)body["RequestId"] ?? 0) ?? new RequestedDocumentRecord { CompanyId = user.CompanyId, CustomerId = customerId, DocumentType = type, IsActive = true, ApplicationName = "LMS" };
            request.Status = (CustomerRequestedDocumentStatus)((int?)body["NewStatus"] ?? (int)CustomerRequestedDocumentStatus.Received);
            request.UploadedFileName = document.DocumentFilename;
            request.UploadedDate = document.UploadDate;
            request.DocumentId = document.Id;
            request.Url = FileUrl(c.Request, document.Id);
            Requested(s).Save(request);
            return Json.Ok(Json.Copy<CustomerRequestedDocumentResponseModel>(request));
        });
        app.MapGet("/api/document/GetCustomerRequestedDocument/{customerId}/{documentType}", (uint customerId, int documentType, Store s) =>
            Json.Ok(Requested(s).Where(r => r.CustomerId == customerId && (int)r.DocumentType == documentType && r.IsActive).Select(Json.Copy<CustomerRequestedDocumentResponseModel>).LastOrDefault()));
        app.MapPost("/api/document/ApproveOpenDocumentRequests", async (HttpContext c, Store s) =>
        {
            var body = await Json.Body<JObject>(c.Request);
            foreach (var request in Requested(s).Where(r => r.CustomerId == (uint)body["CustomerId"] && (int)r.DocumentType == ((int?)body["DocumentType"] ?? 0) && r.IsActive && r.Status != CustomerRequestedDocumentStatus.Approved))
            {
                request.Status = CustomerRequestedDocumentStatus.Approved;
            }
            return Results.Ok();
        });
        app.MapPost("/api/document/CreateCustomerRequestForExistingDocument", async (HttpContext c, Store s) =>
        {
            var body = await Json.Body<JObject>(c.Request);
            var user = Tokens.CurrentUser(c);
            Requested(s).Save(new RequestedDocumentRecord
            {
                CompanyId = user.CompanyId, CustomerId = (uint?)body["CustomerId"] ?? 0, DocumentType = (ExternalDocumentType)((int?)body["DocumentType"] ?? 0), IsActive = true,
                ApplicationName = "LMS", Status = CustomerRequestedDocumentStatus.Requested,
            });
            return Json.Ok(true);
        });

        app.MapGet("/api/document/VehiclePhotos/thumbnails/{vehicleId}", (uint vehicleId, HttpContext c, Store s) =>
            Json.Ok(VehiclePhotos(s).Where(p => p.VehicleId == vehicleId && p.IsActive).ToDictionary(p => p.Id, p => $"{ClassicSite.BaseUrl(c.Request)}/vehiclephotos/{p.Id}")));
        app.MapGet("/api/document/VehiclePhotos/{vehicleId}", (uint vehicleId, Store s) =>
            Json.Ok(VehiclePhotos(s).Where(p => p.VehicleId == vehicleId && p.IsActive).Select(Json.Copy<VehiclePhoto>).ToArray()));
        app.MapPost("/api/document/VehiclePhotos/{vehicleId}", async (uint vehicleId, HttpContext c, Store s) =>
        {
            var file = await Json.Body<UploadedDocument>(c.Request);
            var user = Tokens.CurrentUser(c);
            var name = string.IsNullOrWhiteSpace(file?.Extension) || file.Name.EndsWith(file.Extension) ? file?.Name : file.Name + file.Extension;
            VehiclePhotos(s).Save(new VehiclePhotoRecord { CompanyId = user.CompanyId, CreatedDate = DateTime.Now, UserId = user.Id, VehicleId = vehicleId, ThumbFile = name, FullFile = name, IsActive = true, Content = file?.Stream ?? Array.Empty<byte>() });
            return Results.Ok();
        });
        app.MapGet("/vehiclephotos/{id}", (uint id, Store s) => VehiclePhotos(s).Find(id) is { } p ? Results.File(p.Content, "image/jpeg") : Results.NotFound());

        // OFAC is not rebuilt: the customer's name is compared with the seeded list; whitelisted entries drop out.
        app.MapPost("/api/ofac/search", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<OfacSearchRequest>(c.Request);
            var matches = OfacMatches(s, request?.CustomerId ?? 0, request?.ExcludeWhitelist ?? false)
                .Select(e => new OfacEntry { SdnEntryId = e.SdnEntryId, Score = 100, LogId = s.NextId() }).ToList();
            return Json.Ok(new OfacSearchResponse { Matches = matches });
        });
        app.MapPut("/api/ofac/whitelist", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<AddOfacWhitelistRequest>(c.Request);
            var entries = new Dictionary<uint, uint>();
            foreach (var entry in request?.Entries ?? new())
            {
                entries[entry.SdnEntryId] = s.Table<WhitelistRecord>("ofacWhitelist").Save(new WhitelistRecord { CustomerId = request.CustomerId, SdnEntryId = entry.SdnEntryId, UserId = Tokens.CurrentUser(c).Id });
            }
            return Json.Ok(new AddOfacWhitelistResponse { Entries = entries });
        });

        // The decision engine is not rebuilt: an application is offered each active product of its store up to its amount.
        app.MapGet("/api/DecisionEngine/FromApplication/{applicationId}", (uint applicationId, Store s) => Json.Ok(Offers(s, applicationId, 1m)));
        app.MapGet("/api/DecisionEngine/PreviousFromApplication/{applicationId}", (uint applicationId, Store s) => Json.Ok(Offers(s, applicationId, 0.8m)));
        // The customer's latest decision-engine log tells whether a rescore is pending; running the rescore clears it.
        app.MapGet("/api/DecisionEngine/RequiresRescore", (HttpContext c, Store s) => Json.Ok(LatestLog(s, Header(c, "companyId"), Header(c, "customerId")) is { RequiresRescore: > 0 }));
        app.MapGet("/api/DecisionEngine/DecisionEngineLogId", (HttpContext c, Store s) => Json.Ok((int)(LatestLog(s, Header(c, "companyId"), Header(c, "customerId"))?.Id ?? 0)));
        // A rescore offers the loan's store its active products again: none, only the loan's own, the loan's and others, or only others.
        app.MapGet("/api/DecisionEngine/RunRescore", (HttpContext c, Store s) =>
        {
            var log = DecisionEngineLogs(s).Find(Header(c, "decisionEngineLogId"));
            var loan = CustomerEndpoints.Loans(s).Find(Header(c, "loanId"));
            if (log is null || loan is null) return Json.Ok((int)DERescoreType.RescoreFailed);
            log.RequiresRescore = 0;
            log.ResTs = DateTime.UtcNow;
            DecisionEngineLogs(s).Save(log);
            var offered = Products(s, loan.StoreId).Select(m => m.StoreLoanModelId).ToList();
            return Json.Ok((int)(offered.Count == 0 ? DERescoreType.NoOffers
                : !offered.Contains(loan.LoanModelId) ? DERescoreType.OnlyNewOffers
                : offered.Count > 1 ? DERescoreType.ChangedOffers : DERescoreType.SameOffers));
        });
    }

    /// <summary>The seeded OFAC entries named as the customer is; whitelisted entries drop out when asked.</summary>
    public static List<OfacListEntry> OfacMatches(Store s, uint customerId, bool excludeWhitelist)
    {
        var customer = CustomerEndpoints.Customers(s).Find(customerId);
        var whitelisted = s.Table<WhitelistRecord>("ofacWhitelist").Where(w => w.CustomerId == customerId).Select(w => w.SdnEntryId).ToHashSet();
        var name = $"{customer?.FirstName} {customer?.LastName}".Trim();
        return (s.Value<List<OfacListEntry>>("ofacList") ?? new())
            .Where(e => customer is not null && string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase) && (!excludeWhitelist || !whitelisted.Contains(e.SdnEntryId))).ToList();
    }

    public static Table<DecisionEngineLog> DecisionEngineLogs(Store s) => s.Table<DecisionEngineLog>("decisionEngineLogs");

    public static DecisionEngineLog LatestLog(Store s, uint companyId, uint customerId) =>
        DecisionEngineLogs(s).Where(l => l.CompanyId == companyId && l.CustomerId == customerId).MaxBy(l => l.Id);

    private static uint Header(HttpContext c, string name) => uint.TryParse(c.Request.Headers[name], out var value) ? value : 0;

    private static List<Zenlaria.Shared.Api.Models.Loan.StoreLoanModelInfo> Products(Store s, uint storeId) =>
        s.Value<List<Zenlaria.Shared.Api.Models.Loan.StoreLoanModelInfo>>("storeLoanModels").Where(m => m.StoreId == storeId && m.IsActive).ToList();

    private static DecisionEngineProductOffered[] Offers(Store s, uint applicationId, decimal share)
    {
        var application = CustomerEndpoints.Applications(s).Find(applicationId);
        if (application is null) return Array.Empty<DecisionEngineProductOffered>();
        return Products(s, application.StoreId)
            .Select(m => new DecisionEngineProductOffered { ApprovedAmount = Math.Round(application.LoanAmount * share, 2), ProductCode = m.ProductCode, CustomerChannel = "Store" }).ToArray();
    }

    public class OfacListEntry
    {
        public uint SdnEntryId { get; set; }
        public string Name { get; set; }
    }

    public class WhitelistRecord
    {
        public uint Id { get; set; }
        public uint CustomerId { get; set; }
        public uint SdnEntryId { get; set; }
        public uint UserId { get; set; }
    }
}
