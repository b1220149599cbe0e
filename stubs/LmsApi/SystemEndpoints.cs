// Stand-in for the LMS API's system, store, option-list, custom-field and feature-flag endpoints,
// answered from the seeded lists; the document-scanner protocol handler is answered plainly.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Shared.Api.Models.Store;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace LmsApi;

public class CompanyRecord
{
    public uint Id { get; set; }
    public string Name { get; set; }
    public bool DemographicsEnabled { get; set; }
    public uint DefaultCountryId { get; set; }
}

/// <summary>A state with the country it belongs to.</summary>
public class StateRow : StateModel
{
    public uint CountryId { get; set; }
}

public static class SystemEndpoints
{
    public static CompanyRecord Company(Store s) => s.Value<CompanyRecord>("company");
    public static Table<StoreView> Stores(Store s) => s.Table<StoreView>("stores");
    public static Table<StateRow> States(Store s) => s.Table<StateRow>("states", nameof(StateModel.StateId));
    public static Table<Country> Countries(Store s) => s.Table<Country>("countries");
    public static Table<CustomFieldModel> CustomFields(Store s) => s.Table<CustomFieldModel>("customFields");
    public static Table<CustomFieldValueModel> CustomFieldValues(Store s) => s.Table<CustomFieldValueModel>("customFieldValues");
    public static Table<CustomFieldDefinedValueModel> DefinedValues(Store s) => s.Table<CustomFieldDefinedValueModel>("customFieldDefinedValues");
    public static Table<AdditionalBalanceType> BalanceTypes(Store s) => s.Table<AdditionalBalanceType>("additionalBalanceTypes");

    public static OptionItem[] Options(Store s, string optionClass)
        => s.Value<Dictionary<string, OptionItem[]>>("optionItems").FirstOrDefault(o => string.Equals(o.Key, optionClass, StringComparison.OrdinalIgnoreCase)).Value ?? Array.Empty<OptionItem>();

    public static List<StateModel> StateList(Store s, uint? countryId = null)
        => States(s).Where(x => countryId is null || x.CountryId == countryId).OrderBy(x => x.State).Select(x => new StateModel { StateId = x.StateId, Abbrev = x.Abbrev, State = x.State }).ToList();

    public static SystemMaritalStatusResponse MaritalStatuses(Store s)
    {
        var response = new SystemMaritalStatusResponse();
        response.Items.AddRange(s.Value<List<SystemMaritalStatus>>("maritalStatuses"));
        response.Count = response.Items.Count;
        return response;
    }

    public static CustomFieldValueDataModel ToValueData(CustomFieldModel field, CustomFieldValueModel value)
    {
        var data = Json.Copy<CustomFieldValueDataModel>(field);
        data.FieldId = field.Id;
        data.ValueId = value?.Id ?? 0;
        data.RecordId = value?.RecordId ?? 0;
        data.Value = value?.Value;
        data.DateValue = value?.DateValue;
        data.DecimalValue = value?.DecimalValue;
        data.IsActive = value?.IsActive ?? false;
        data.CustomFieldType = (CustomFieldType)field.TypeId;
        return data;
    }

    /// <summary>The active values of the record, one per field of the category (ValueId 0 where none is stored).</summary>
    public static List<CustomFieldValueDataModel> ValuesFor(Store s, uint recordId, uint? categoryId = null)
        => CustomFields(s).Where(f => !f.IsDeleted && (categoryId is null || f.CategoryId == categoryId))
            .Select(f => ToValueData(f, CustomFieldValues(s).Where(v => v.FieldId == f.Id && v.RecordId == recordId && v.IsActive).LastOrDefault()))
            .ToList();

    /// <summary>Stores a field value: the earlier active value of the same field and record is retired.</summary>
    public static void SaveValue(Store s, CustomFieldValueModel value, uint userId)
    {
        lock (s.Gate)
        {
            foreach (var old in CustomFieldValues(s).Where(v => v.FieldId == value.FieldId && v.RecordId == value.RecordId && v.IsActive && v.Id != value.Id))
            {
                old.IsActive = false;
                old.RemovedDateTime = DateTime.Now;
                old.RemovedUserId = userId;
            }
            value.IsActive = true;
            value.AddedDateTime = DateTime.Now;
            value.AddedUserId = userId;
            CustomFieldValues(s).Save(value);
        }
    }

    private static uint Category(string category)
        => uint.TryParse(category, out var id) ? id : (uint)Enum.Parse<CustomFieldCategory>(category, true);

    public static void Map(WebApplication app)
    {
        app.MapGet("/api/Store/GetStoreDetails/{storeId}", (uint storeId, Store s) =>
        {
            var view = Stores(s).Find(storeId);
            if (view is null) return Results.NotFound();
            return Json.Ok(new Zenlaria.Shared.Api.Models.Store.Store
            {
                StoreId = view.Id, CompanyId = view.CompanyId, DistrictId = view.DistrictId, StoreNumber = view.StoreNum, StoreName = view.StoreName ?? view.Name,
                AddressLine1 = view.Addr1, AddressLine2 = view.Addr2, City = view.City, StateId = view.StateId ?? 0, ZipCode = view.Zip, PhoneNumber = view.Phone,
                FaxNumber = view.Fax, StoreEmailAddress = view.StoreEmail, CloseDate = view.CloseDate, IsActive = view.CloseDate is null, DisplayFlag = true,
            });
        });
        app.MapGet("/api/Store/GetStoreList", (HttpContext c, Store s) => Json.Ok(Stores(s).Where(x => x.CompanyId == Tokens.CurrentUser(c).CompanyId)));

        app.MapGet("/api/System/States/ByAuth", (Store s) => Json.Ok(new StateResult { Items = StateList(s) }));
        app.MapGet("/api/System/States/ByAuth/{countryId}", (uint countryId, Store s) => Json.Ok(new StateResult { Items = StateList(s, countryId) }));
        app.MapGet("/api/System/Countries/ByAuth", (Store s) => Json.Ok(Countries(s).All()));
        app.MapGet("/api/System/Countries/Default", (Store s) => Json.Ok(Countries(s).Find(Company(s).DefaultCountryId)));
        app.MapGet("/api/System/Countries/ByState/{stateId}", (uint stateId, Store s) => Json.Ok(Countries(s).Find(States(s).Find(stateId)?.CountryId ?? Company(s).DefaultCountryId)));
        app.MapGet("/api/options/classes", (Store s) => Json.Ok(s.Value<Dictionary<string, OptionItem[]>>("optionItems").Keys.ToArray()));
        app.MapGet("/api/options/classes/{optionClass}/items/ByAuth", (string optionClass, Store s) => Json.Ok(Options(s, optionClass)));
        app.MapGet("/api/options/GetBusinessTypes", (Store s) => Json.Ok(Options(s, "BusinessTypes")));
        app.MapGet("/api/System/Suffix/GetSuffixList", (Store s) => Json.Ok(s.Value<List<SystemSuffix>>("suffixes")));
        app.MapGet("/api/System/MaritalStatus", (Store s) => Json.Ok(MaritalStatuses(s)));
        app.MapGet("/api/System/Language", (Store s) => Json.Ok(s.Value<List<SystemLanguage>>("languages")));
        app.MapGet("/api/System/GetInitialData/{companyId}", (uint companyId, Store s) => Json.Ok(new SystemData
        {
            States = StateList(s),
            PhoneTypes = Options(s, "PhoneTypes"),
            Suffixes = s.Value<List<SystemSuffix>>("suffixes"),
            MaritalStatuses = MaritalStatuses(s).Items,
            Languages = s.Value<List<SystemLanguage>>("languages"),
            Countries = Countries(s).All(),
            BusinessTypes = Options(s, "BusinessTypes"),
        }));
        app.MapGet("/api/System/GetFeatureFlag/{featureFlagType}", (int featureFlagType, Store s) =>
            Json.Ok(s.Value<Dictionary<string, bool>>("featureFlags").TryGetValue(featureFlagType.ToString(), out var on) && on));
        app.MapGet("/api/System/tools/FormRequiredFields/{form}/{group}", (string form, string group, Store s) =>
        {
            var forms = s.Value<JObject>("requiredFields");
            return Json.Ok(forms[$"{form}/{group}"] ?? forms[form] ?? new JObject());
        });
        app.MapGet("/api/System/ExtDocType", (Store s) =>
        {
            var response = new ExtDocTypeResponseModel();
            response.Items.AddRange(s.Value<List<ExtDocTypeModel>>("extDocTypes") ?? new());
            response.Count = response.Items.Count;
            return Json.Ok(response);
        });

        app.MapPost("/api/customfields/GetCustomFieldsForSearch", async (HttpContext c, Store s) =>
        {
            var categories = await Json.Body<uint[]>(c.Request) ?? Array.Empty<uint>();
            return Json.Ok(CustomFields(s).Where(f => f.IsSearchable && !f.IsDeleted && categories.Contains(f.CategoryId)).OrderBy(f => f.SortOrder)
                .Select(f => new JObject
                {
                    // CustomFieldEntryModel, its category and type enums as numbers.
                    ["CustomFieldId"] = f.Id,
                    ["FieldName"] = f.FieldName,
                    ["CustomFieldCategory"] = f.CategoryId,
                    ["CustomFieldType"] = f.TypeId,
                    ["SortOrder"] = f.SortOrder ?? 0,
                    ["LookupValues"] = new JArray(DefinedValues(s).Where(d => d.FieldId == f.Id && !d.IsDeleted).Select(d => new JObject { ["Id"] = d.Id, ["LookupCode"] = d.LookupCode ?? string.Empty, ["Value"] = d.Value ?? string.Empty })),
                }).ToList());
        });
        app.MapGet("/api/customfields/GetCustomFields/{categoryId}", (uint categoryId, Store s) => Json.Ok(CustomFields(s).Where(f => f.CategoryId == categoryId && !f.IsDeleted)));
        app.MapGet("/api/customfields/GetCustomFieldInfo/{id}", (uint id, Store s) => Json.Ok(CustomFields(s).Find(id)));
        app.MapGet("/api/customfields/GetFieldValues/{fieldId}/{recordId}", (uint fieldId, uint recordId, Store s) => Json.Ok(CustomFieldValues(s).Where(v => v.FieldId == fieldId && v.RecordId == recordId)));
        app.MapGet("/api/customfields/GetValuesForCustomer/{customerId}", (uint customerId, Store s) => Json.Ok(ValuesFor(s, customerId, (uint)CustomFieldCategory.Customer)));
        app.MapGet("/api/customfields/GetValuesForRecord/{category}/{zoneId}/{divisionId}/{regionId}/{districtId}/{storeId}/{recordId}",
            (string category, uint recordId, Store s) => Json.Ok(ValuesFor(s, recordId, Category(category))));
        app.MapGet("/api/customfields/GetDefinedFields/{category}/{zoneId}/{divisionId}/{regionId}/{districtId}/{storeId}",
            (string category, Store s) => Json.Ok(CustomFields(s).Where(f => f.CategoryId == Category(category) && !f.IsDeleted && DefinedValues(s).Where(d => d.FieldId == f.Id).Any())));
        app.MapPost("/api/customfields/GetDefinedFieldValues", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<GetDefinedValuesRequest>(c.Request);
            var ids = request?.FieldIds ?? new List<uint>();
            return Json.Ok(DefinedValues(s).Where(d => ids.Contains(d.FieldId) && !d.IsDeleted));
        });
        app.MapPost("/api/customfields/SaveFieldValue", async (HttpContext c, Store s) =>
        {
            SaveValue(s, await Json.Body<CustomFieldValueModel>(c.Request), Tokens.CurrentUser(c).Id);
            return Results.Ok();
        });
        app.MapPost("/api/customfields/SubmitCustomFieldValues", async (HttpContext c, Store s) =>
        {
            foreach (var value in await Json.Body<List<CustomFieldValueModel>>(c.Request) ?? new()) SaveValue(s, value, Tokens.CurrentUser(c).Id);
            return Results.Ok();
        });

        // The document scanner runs on the desk; the command only names the session that asks for it.
        app.MapGet("/api/protocol_handler/command/document_scan/{customerId}/{scanType}", (HttpContext c, uint customerId, string scanType) => Json.Ok(new ProtocolHandlerCommandModel
        {
            sessionId = Guid.NewGuid(),
            cmd = "document_scan",
            companyId = Tokens.CurrentUser(c).CompanyId,
            userId = Tokens.CurrentUser(c).Id,
            customerId = customerId,
            device = scanType,
            dsUrl = ClassicSite.BaseUrl(c.Request) + "/api/document/PostScannedDocument",
            ts = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
        }));

        app.MapGet("/api/System/GetAdditionalBalanceTypes", (HttpContext c, Store s) => Json.Ok(BalanceTypes(s).Where(b => b.CompanyId == Tokens.CurrentUser(c).CompanyId && b.IsActive)));
        app.MapPost("/api/System/AddAdditionalBalanceType", async (HttpContext c, Store s) =>
        {
            var name = await Json.Body<string>(c.Request);
            if (string.IsNullOrWhiteSpace(name)) return Results.BadRequest();
            BalanceTypes(s).Save(new AdditionalBalanceType { CompanyId = Tokens.CurrentUser(c).CompanyId, BalanceType = name.Trim(), IsActive = true });
            return Results.Ok();
        });
        app.MapPost("/api/System/DeleteAdditionalBalanceType", async (HttpContext c, Store s) =>
        {
            var id = await Json.Body<uint>(c.Request);
            var row = BalanceTypes(s).Find(id);
            if (row is null) return Results.NotFound();
            row.IsActive = false;
            return Results.Ok();
        });
    }
}
