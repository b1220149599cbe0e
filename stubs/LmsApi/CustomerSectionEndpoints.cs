// Stand-in for the LMS API's customer-profile sections: addresses, phones (with the text-message
// PIN service), banks (routing-number bank names, VeriStop, Finix/OmniaPay answered plainly),
// employers, identifications, vehicles (duplicate VIN, Black Book answered from the seeded
// values), expenses, additional info, treatment codes, conductors, communication preferences and
// appointments (with their recurrence). Every save is recorded in the change log.
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Bank;
using Zenlaria.Shared.Api.Models.Customer;

namespace LmsApi;

/// <summary>An expense as stored, with the customer it belongs to.</summary>
public class ExpenseRecord : CustomerExpense
{
    public uint CustomerId { get; set; }
}

/// <summary>A communication preference as stored (one row per customer and method).</summary>
public class CommPreferenceRecord : CommPreference
{
    public uint Id { get; set; }
}

/// <summary>A Black Book value as seeded: VINs starting with the prefix decode to this vehicle.</summary>
public class BlackBookEntry
{
    public string VinPrefix { get; set; }
    public int Year { get; set; }
    public string Make { get; set; }
    public string Model { get; set; }
    public string Series { get; set; }
    public string Style { get; set; }
    public decimal CleanValue { get; set; }
}

public static class CustomerSectionEndpoints
{
    public static Table<CustomerAddressDetail> Addresses(Store s) => s.Table<CustomerAddressDetail>("addresses");
    public static Table<CustomerPhone> Phones(Store s) => s.Table<CustomerPhone>("phones");
    public static Table<CustomerBankDetail> Banks(Store s) => s.Table<CustomerBankDetail>("banks");
    public static Table<CustomerBankAddress> BankAddresses(Store s) => s.Table<CustomerBankAddress>("bankAddresses");
    public static Table<EmployerDetail> Employers(Store s) => s.Table<EmployerDetail>("employers");
    public static Table<CustomerIdentification> Identifications(Store s) => s.Table<CustomerIdentification>("identifications");
    public static Table<CustomerVehicle> Vehicles(Store s) => s.Table<CustomerVehicle>("vehicles");
    public static Table<ExpenseRecord> Expenses(Store s) => s.Table<ExpenseRecord>("expenses", nameof(CustomerExpense.CustomerExpenseId));
    public static Table<AddlInfoDetail> AdditionalInfo(Store s) => s.Table<AddlInfoDetail>("additionalInfo");
    public static Table<CustomerTreatmentCode> TreatmentCodes(Store s) => s.Table<CustomerTreatmentCode>("treatmentCodes", nameof(CustomerTreatmentCode.CustomerTreatmentCodeId));
    public static Table<Conductor> Conductors(Store s) => s.Table<Conductor>("conductors");
    public static Table<CustomerSpouse> Spouses(Store s) => s.Table<CustomerSpouse>("spouses", nameof(CustomerSpouse.CustomerSpouseId));
    public static Table<OnlineUsername> OnlineUsernames(Store s) => s.Table<OnlineUsername>("onlineUsernames");
    public static Table<CommPreferenceRecord> CommPreferences(Store s) => s.Table<CommPreferenceRecord>("commPreferences");
    public static Table<CustomerCommunicationMethods> CommHistory(Store s) => s.Table<CustomerCommunicationMethods>("commPreferenceHistory");
    public static Table<CustomerAppointment> Appointments(Store s) => s.Table<CustomerAppointment>("appointments");
    public static List<CompanyPay> PayFrequencies(Store s) => s.Value<List<CompanyPay>>("payFrequencies");

    // The text-message service is not rebuilt: the PIN last sent to each number, and every text
    // "sent" (GET /outbox lists them, so a person trying the app can read the PIN).
    private static ConcurrentDictionary<string, string> Pins(Store s) => s.State<ConcurrentDictionary<string, string>>("pins");
    public static ConcurrentQueue<string> Outbox(Store s) => s.State<ConcurrentQueue<string>>("outbox");

    private static string Digits(string text) => new((text ?? string.Empty).Where(char.IsDigit).ToArray());

    private static string OptionName(Store s, string optionClass, uint? id) => SystemEndpoints.Options(s, optionClass).FirstOrDefault(o => o.OptionItemId == id)?.Item;

    public static List<CustomerAddressDetail> AddressesOf(Store s, uint customerId) => Addresses(s).Where(a => a.CustomerId == customerId).Select(a =>
    {
        var state = SystemEndpoints.States(s).Find(a.StateId);
        a.Abbrev = state?.Abbrev;
        a.CountryName = SystemEndpoints.Countries(s).Find(a.CountryId ?? state?.CountryId ?? 0)?.CountryName;
        a.TypeName = OptionName(s, "CustomerAddressTypes", a.TypeId);
        return a;
    }).OrderByDescending(a => a.IsPrimary).ToList();

    public static List<CustomerBankDetail> BanksOf(Store s, uint customerId) => Banks(s).Where(b => b.CustomerId == customerId).Select(b =>
    {
        b.CustomFields = SystemEndpoints.ValuesFor(s, b.Id, (uint)CustomFieldCategory.CustomerBankAccount);
        return b;
    }).OrderByDescending(b => b.IsPrimary == true).ToList();

    public static List<EmployerDetail> EmployersOf(Store s, uint customerId) => Employers(s).Where(e => e.CustomerId == customerId).Select(e =>
    {
        var state = SystemEndpoints.States(s).Find(e.StateId);
        e.StateName = state?.State;
        e.Abbrev = state?.Abbrev;
        e.PayFreqName = PayFrequencies(s).FirstOrDefault(p => p.Id == e.PayFrequencyId)?.Name;
        e.CustomFields = SystemEndpoints.ValuesFor(s, e.Id, (uint)CustomFieldCategory.CustomerIncome);
        return e;
    }).OrderByDescending(e => e.IsPrimary).ToList();

    public static List<CustomerExpense> ExpensesOf(Store s, uint customerId)
        => Expenses(s).Where(x => x.CustomerId == customerId).Select(x => { x.Name = OptionName(s, "Expenses", x.OptionId) ?? x.Name; return Json.Copy<CustomerExpense>(x); }).ToList();

    public static List<CustomerAppointment> AppointmentsOf(Store s, uint customerId, bool upcoming) => Appointments(s)
        .Where(a => a.CustomerId == customerId && (upcoming ? a.ApptDate >= DateTime.Today && a.ApptKept != true && !a.NotKept : a.ApptDate < DateTime.Today || a.ApptKept == true || a.NotKept))
        .OrderBy(a => upcoming ? a.ApptDate?.Ticks ?? 0 : -(a.ApptDate?.Ticks ?? 0)).ToList();

    public static List<CommPreference> CommPreferencesOf(Store s, uint customerId)
        => s.Value<List<CommPreference>>("communicationMethods").Select(m =>
        {
            var stored = CommPreferences(s).Where(p => p.CustomerId == customerId && p.CommunicationMethod == m.CommunicationMethod).FirstOrDefault();
            return new CommPreference { CustomerId = customerId, CommunicationMethod = m.CommunicationMethod, In = stored?.In ?? m.In };
        }).ToList();

    private static void Set(object row, string property, object value)
    {
        var p = row.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.Instance);
        if (p is null || !p.CanWrite) return;
        var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
        p.SetValue(row, value is null ? null : Convert.ChangeType(value, type));
    }

    private static object Get(object row, string property) => row.GetType().GetProperty(property)?.GetValue(row);

    /// <summary>
    /// Saves one row of a customer section: fills the company, keeps a single primary row per
    /// customer, records the change, and answers the row's id.
    /// </summary>
    private static uint SaveRow<T>(Store s, Table<T> table, UserRecord user, T row, ChangeLogTopic topic, uint customerId) where T : class
    {
        lock (s.Gate)
        {
            if (Convert.ToUInt32(Get(row, "CompanyId") ?? 0u) == 0) Set(row, "CompanyId", user.CompanyId);
            var before = table.Find(table.KeyOf(row));
            var beforeCopy = before is null ? null : Json.Copy<T>(before);
            var id = table.Save(row);
            if (Get(row, "IsPrimary") is true)
            {
                foreach (var other in table.Where(r => !ReferenceEquals(r, row) && Convert.ToUInt32(Get(r, "CustomerId") ?? 0u) == customerId)) Set(other, "IsPrimary", false);
            }
            CustomerEndpoints.RecordChange(s, user, topic, id, customerId, beforeCopy, row);
            return id;
        }
    }

    private static void DeleteRow<T>(Store s, Table<T> table, UserRecord user, T posted, ChangeLogTopic topic, uint customerId) where T : class
    {
        var id = table.KeyOf(posted);
        var stored = table.Find(id);
        if (stored is null || !table.Delete(id)) return;
        CustomerEndpoints.RecordChange(s, user, topic, id, customerId, stored, null);
    }

    /// <summary>The Get/Save/Delete triple most sections share: {prefix}/Get/{customerId}, {prefix}/Save, {prefix}/Delete.</summary>
    private static void Section<T>(WebApplication app, string prefix, Func<Store, Table<T>> table, Func<Store, uint, IEnumerable<T>> list, Func<T, uint> customerOf, ChangeLogTopic topic) where T : class
    {
        app.MapGet($"/api/Customer/{prefix}/Get/{{customerId}}", (uint customerId, Store s) => Json.Ok(list(s, customerId).ToList()));
        app.MapPost($"/api/Customer/{prefix}/Save", async (HttpContext c, Store s) =>
        {
            var row = await Json.Body<T>(c.Request);
            return Json.Ok(SaveRow(s, table(s), Tokens.CurrentUser(c), row, topic, customerOf(row)));
        });
        app.MapPost($"/api/Customer/{prefix}/Delete", async (HttpContext c, Store s) =>
        {
            var row = await Json.Body<T>(c.Request);
            DeleteRow(s, table(s), Tokens.CurrentUser(c), row, topic, customerOf(row));
            return Results.Ok();
        });
    }

    /// <summary>The dates a schedule falls on, from its start: at most a year ahead or 100 dates.</summary>
    public static List<DateOnly> Occurrences(Schedule schedule)
    {
        var dates = new List<DateOnly>();
        if (schedule?.StartDate is not DateOnly start) return dates;
        var end = schedule.EndDate is DateOnly e && e != default ? e : start.AddYears(1);
        var limit = schedule.EndAfterNum > 0 ? schedule.EndAfterNum : 100;
        var weekDays = (schedule.WeeklyDays ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries).Select(d => (DayOfWeek)(int.Parse(d) - 1)).ToHashSet();
        string[] ordinals = { "first", "second", "third", "fourth", "last" };
        for (var day = start; day <= end && dates.Count < limit; day = day.AddDays(1))
        {
            var months = (day.Year - start.Year) * 12 + day.Month - start.Month;
            var hit = schedule.RecurPattern switch
            {
                "Daily" => schedule.DailyIncrement > 0 ? day.DayNumber % schedule.DailyIncrement == start.DayNumber % schedule.DailyIncrement : day.DayOfWeek is not DayOfWeek.Saturday and not DayOfWeek.Sunday,
                "Weekly" => weekDays.Contains(day.DayOfWeek) && ((day.DayNumber - start.DayNumber) / 7) % Math.Max((int)schedule.WeeklyIncrement, 1) == 0,
                "Monthly" when schedule.MonthlyDaynum > 0 => day.Day == Math.Min(schedule.MonthlyDaynum, DateTime.DaysInMonth(day.Year, day.Month)) && months % Math.Max((int)schedule.MonthlyIncrement, 1) == 0,
                "Monthly" => months % Math.Max((int)schedule.MonthlyIncrement, 1) == 0 && (int)day.DayOfWeek == schedule.MonthlyDayofNum - 1
                    && Array.IndexOf(ordinals, (schedule.MonthlyDayof ?? string.Empty).ToLowerInvariant()) is var n && n >= 0
                    && (n == 4 ? day.AddDays(7).Month != day.Month : (day.Day - 1) / 7 == n),
                "Yearly" when schedule.YearlyMonth > 0 => day.Month == schedule.YearlyMonth && day.Day == schedule.YearlyMonthDaynum,
                "Yearly" => day.Month == schedule.YearlyMonthof && (int)day.DayOfWeek == schedule.YearlyMonthOfWDN - 1
                    && Array.IndexOf(ordinals, (schedule.YearlyMdayof ?? string.Empty).ToLowerInvariant()) is var m && m >= 0
                    && (m == 4 ? day.AddDays(7).Month != day.Month : (day.Day - 1) / 7 == m),
                _ => day == start,
            };
            if (hit) dates.Add(day);
        }
        return dates;
    }

    private static CustomerAppointment FromPosted(Store s, UserRecord user, JObject posted, CustomerAppointment appointment)
    {
        appointment.CompanyId = user.CompanyId;
        appointment.StoreId = (uint?)posted["StoreId"] ?? appointment.StoreId;
        appointment.CustomerId = (uint?)posted["CustomerId"] ?? appointment.CustomerId;
        appointment.WorkflowId = (uint?)posted["WorkflowId"] ?? 0;
        appointment.SubjectId = (uint?)posted["SubjectId"];
        appointment.Subject = appointment.ApptSubject = OptionName(s, "AppointmentSubjects", appointment.SubjectId);
        appointment.UserId = (uint?)posted["AssignedUserId"] is > 0 and var assigned ? assigned : user.Id;
        appointment.ApptDate = (DateTime?)posted["AppointmentDate"];
        appointment.LocalApptDate = appointment.ApptDate;
        appointment.Notes = (string)posted["Notes"];
        appointment.HdrId = (uint?)posted["HeaderId"];
        appointment.CommitmentAmount = (decimal?)posted["CommitmentAmount"];
        appointment.TimeZoneId = (string)posted["TimeZoneId"];
        appointment.ModifiedDate = DateTime.Now;
        appointment.CreatedBy ??= user.Fullname;
        appointment.RescheduledId ??= 0;
        if ((bool?)posted["Kept"] == true && appointment.ApptKept != true)
        {
            appointment.ApptKept = true;
            appointment.KeptById = user.Id;
            appointment.KeptByName = user.Fullname;
            appointment.KeptTransId = 0; // kept by hand, not by a payment
            appointment.KeptDate = appointment.LocalKeptDate = DateTime.Now;
        }
        if ((bool?)posted["NotKept"] == true && !appointment.NotKept)
        {
            appointment.NotKept = true;
            appointment.NotKeptByName = user.Fullname;
            appointment.NotKeptTransId = 0;
            appointment.NotKeptDate = appointment.LocalNotKeptDate = DateTime.Now;
        }
        appointment.Status = appointment.ApptKept == true ? "Kept" : appointment.NotKept ? "Not Kept" : "Scheduled";
        var schedule = posted["AppointmentSchedule"]?.Type == JTokenType.Object && ((bool?)posted["EnableSchedule"] == true || (bool?)posted["ShouldCreateSchedule"] == true)
            ? posted["AppointmentSchedule"].ToObject<Schedule>(Json.Serializer) : null;
        if (schedule is not null && schedule.RecurPattern is not null and not "None")
        {
            schedule.Id = schedule.Id == 0 ? s.NextId() : schedule.Id;
            schedule.CompanyId = user.CompanyId;
            schedule.UserId = user.Id;
            appointment.ScheduleId = schedule.Id;
        }
        else appointment.ScheduleId = 0;
        appointment.AppointmentSchedule = appointment.ScheduleId == 0 ? new Schedule() : schedule;
        var customer = CustomerEndpoints.Customers(s).Find(appointment.CustomerId ?? 0);
        appointment.FirstName = customer?.FirstName;
        appointment.LastName = customer?.LastName;
        appointment.MiddleName = customer?.MiddleName;
        var store = SystemEndpoints.Stores(s).Find(appointment.StoreId ?? 0);
        appointment.StoreName = store?.Name;
        appointment.StoreNum = store?.StoreNum;
        return appointment;
    }

    /// <summary>The posted appointment answered back with what the stand-in stored (its id first).</summary>
    private static JObject Answer(JObject posted, CustomerAppointment stored)
    {
        posted["Id"] = stored.Id;
        posted["ScheduleId"] = stored.ScheduleId;
        return posted;
    }

    public static void Map(WebApplication app)
    {
        Section(app, "Addresses", Addresses, AddressesOf, a => a.CustomerId, ChangeLogTopic.CustomerAddress);
        Section(app, "Phones", Phones, (s, id) => Phones(s).Where(p => p.CustomerId == id).OrderByDescending(p => p.IsPrimary), p => p.CustomerId, ChangeLogTopic.CustomerPhone);
        Section(app, "Employers", Employers, EmployersOf, e => e.CustomerId, ChangeLogTopic.CustomerEmployer);
        Section(app, "Ids", Identifications, (s, id) => Identifications(s).Where(x => x.CustomerId == id), x => x.CustomerId ?? 0, ChangeLogTopic.CustomerIdentification);
        Section(app, "Vehicles", Vehicles, (s, id) => Vehicles(s).Where(v => v.CustomerId == id), v => v.CustomerId, ChangeLogTopic.Customer);
        Section(app, "AddlInfo", AdditionalInfo, (s, id) => AdditionalInfo(s).Where(a => a.CustomerId == id).Select(a => { a.TypeName = OptionName(s, "AdditionalInformation", a.OptItemId); return a; }), a => a.CustomerId ?? 0, ChangeLogTopic.CustomerAdditionalInformation);
        Section(app, "Banks", Banks, BanksOf, b => b.CustomerId ?? 0, ChangeLogTopic.CustomerBank);

        app.MapPost("/api/Customer/AddlInfo/Save/{isExtended}", async (HttpContext c, Store s) =>
        {
            var row = await Json.Body<AddlInfoDetail>(c.Request);
            return Json.Ok(SaveRow(s, AdditionalInfo(s), Tokens.CurrentUser(c), row, ChangeLogTopic.CustomerAdditionalInformation, row.CustomerId ?? 0));
        });
        app.MapPost("/api/customer/employers/updatelastpaystubdate", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<CustomerEmployerLastPayStubDate>(c.Request);
            var employer = Employers(s).Where(e => e.CustomerId == request.CustomerId && e.IsPrimary).FirstOrDefault();
            if (employer is null) return Json.Ok(false);
            var updated = Json.Copy<EmployerDetail>(employer);
            updated.LastPayStubDate = DateOnly.FromDateTime(request.LastPayStubDate);
            SaveRow(s, Employers(s), Tokens.CurrentUser(c), updated, ChangeLogTopic.CustomerEmployer, request.CustomerId);
            return Json.Ok(true);
        });
        app.MapPost("/api/Customer/Phones/Modify", async (HttpContext c, Store s) =>
        {
            var row = await Json.Body<CustomerPhone>(c.Request);
            SaveRow(s, Phones(s), Tokens.CurrentUser(c), row, ChangeLogTopic.CustomerPhone, row.CustomerId);
            return Json.Ok(row);
        });
        app.MapGet("/api/Customer/Phones/GetPhoneDetailByPhoneNumber/{number}", (string number, Store s) => Json.Ok(Phones(s).Where(p => Digits(p.Number) == Digits(number)).Select(p =>
        {
            var customer = CustomerEndpoints.Customers(s).Find(p.CustomerId);
            return new PhoneDetail
            {
                PhoneId = p.Id ?? 0, CompanyId = p.CompanyId, CustomerId = p.CustomerId, CustomerName = $"{customer?.FirstName} {customer?.LastName}".Trim(), PhoneType = p.TypeId ?? 0,
                PhoneNumber = p.Number, IsPrimary = p.IsPrimary, IsDoNotCall = p.Dnc, IsDoNotText = p.Dnt, IsBad = p.IsBad, StoreId = customer?.StoreId ?? 0,
            };
        }).ToArray()));
        app.MapPost("/api/Customer/Addresses/GetMatchingAddresses", async (HttpContext c, Store s) =>
        {
            var address = await Json.Body<CustomerAddressDetail>(c.Request);
            return Json.Ok(Addresses(s).Where(a => a.CustomerId != address.CustomerId && string.Equals(a.Address1?.Trim(), address.Address1?.Trim(), StringComparison.OrdinalIgnoreCase)
                && string.Equals(a.City?.Trim(), address.City?.Trim(), StringComparison.OrdinalIgnoreCase) && a.StateId == address.StateId).Select(a =>
                {
                    var customer = CustomerEndpoints.Customers(s).Find(a.CustomerId);
                    a.CustomerName = $"{customer?.FirstName} {customer?.LastName}".Trim();
                    return a;
                }).ToList());
        });

        // Banks: the combined save refuses an account number other customers already use unless forced.
        app.MapPost("/api/Customer/Banks/SaveBankCombined", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<JObject>(c.Request);
            var bank = request["Bank"].ToObject<CustomerBankDetail>(Json.Serializer);
            var address = request["Address"]?.Type == JTokenType.Object ? request["Address"].ToObject<CustomerBankAddress>(Json.Serializer) : null;
            return SaveBank(s, Tokens.CurrentUser(c), bank, address, (bool?)request["ForceSave"] == true);
        });
        app.MapPost("/api/Customer/Banks/Save", async (HttpContext c, Store s) =>
            SaveBank(s, Tokens.CurrentUser(c), await Json.Body<CustomerBankDetail>(c.Request), null, bool.TryParse(c.Request.Headers["forceSave"], out var force) && force));
        app.MapPost("/api/Customer/Banks/GetAddress", async (HttpContext c, Store s) =>
        {
            var bank = await Json.Body<CustomerBankDetail>(c.Request);
            return Json.Ok(BankAddresses(s).Where(a => a.CustomerBankId == bank.Id).FirstOrDefault());
        });
        app.MapPost("/api/Customer/Banks/SaveAddress", async (HttpContext c, Store s) =>
        {
            var address = await Json.Body<CustomerBankAddress>(c.Request);
            address.Id = BankAddresses(s).Where(a => a.CustomerBankId == address.CustomerBankId).FirstOrDefault()?.Id ?? address.Id;
            return Json.Ok(BankAddresses(s).Save(address));
        });
        app.MapGet("/api/Customer/Banks/BankName/{routingNumber}/{storeId}", (string routingNumber, Store s) =>
            Results.Text(s.Value<Dictionary<string, string>>("bankRoutingNumbers").TryGetValue(routingNumber.Trim(), out var name) ? name : string.Empty));
        // VeriStop is not rebuilt: an account is "found" when the stand-in holds a bad bank row with it.
        app.MapPost("/api/veristop/query", (HttpRequest request, Store s) =>
        {
            string routing = request.Headers["routingNumber"], account = request.Headers["accountNumber"];
            if (string.IsNullOrWhiteSpace(routing) || string.IsNullOrWhiteSpace(account)) return Json.Ok(new { MatchFound = false, ErrorMessage = "Routing and account numbers are required.", ResponseCode = "400" });
            var match = Banks(s).Where(b => b.RoutingNumber == routing.Trim() && b.AccountNumber == account.Trim() && b.Status == false).Any();
            return Json.Ok(new { MatchFound = match, ErrorMessage = (string)null, ResponseCode = match ? "01" : "00", ResponseCodeMessageToken = match ? "veristop_match" : "veristop_no_match" });
        });
        app.MapGet("/api/Customer/Banks/TokenizeFinixBank/{tokenId}", (string tokenId) =>
            Json.Ok(new { TokenId = tokenId, MaskedAccountNumber = "XXXXXX" + Digits(tokenId).PadLeft(4, '0')[^4..], AccountType = "PERSONAL_CHECKING", BankCode = string.Empty }));
        app.MapGet("/api/Customer/Banks/GetOmniaPayBankInfo", (HttpContext c) => Json.Ok(new OmniaPayBankInfo { ApplicationId = $"lms-{Tokens.CurrentUser(c).CompanyId}", IsSandbox = true }));

        app.MapGet("/api/Customer/Cards/Get/{customerId}", (uint customerId, Store s) => Json.Ok(s.Table<CustomerCard>("cards").Where(x => x.CustomerId == customerId)));
        app.MapGet("/api/Customer/GetDateMatchesPayFrequency/{payFrequencyId}/{payDate}", (uint payFrequencyId, string payDate, Store s) =>
        {
            var frequency = PayFrequencies(s).FirstOrDefault(p => p.Id == payFrequencyId);
            if (frequency is null || !DateOnly.TryParse(payDate.Replace('-', '/'), CultureInfo.InvariantCulture, out var date)) return Json.Ok(false);
            var lastDay = DateTime.DaysInMonth(date.Year, date.Month);
            return Json.Ok(frequency.RecurPattern switch
            {
                Zenlaria.Lms.Api.Enumeration.Customer.Employer.RecurrencePattern.Weekly => (int)date.DayOfWeek == frequency.WeeklyDayOfWeek,
                Zenlaria.Lms.Api.Enumeration.Customer.Employer.RecurrencePattern.Monthly when frequency.WeeklyDayOfMonth1 > 0 =>
                    date.Day == Math.Min(frequency.WeeklyDayOfMonth1, lastDay) || date.Day == Math.Min(frequency.WeeklyDayOfMonth2 == 0 ? lastDay : frequency.WeeklyDayOfMonth2, lastDay),
                Zenlaria.Lms.Api.Enumeration.Customer.Employer.RecurrencePattern.Monthly => date.Day == Math.Min(frequency.MonthlyDayOf == 0 ? lastDay : frequency.MonthlyDayOf, lastDay),
                _ => true,
            });
        });

        // Expenses: routes carry the customer and company.
        app.MapGet("/api/Customer/Expenses/Get/{customerId}", (uint customerId, Store s) => Json.Ok(ExpensesOf(s, customerId)));
        app.MapPost("/api/Customer/Expenses/Save/{customerId}/{companyId}", async (uint customerId, HttpContext c, Store s) =>
        {
            var row = Json.Copy<ExpenseRecord>(await Json.Body<CustomerExpense>(c.Request));
            var user = Tokens.CurrentUser(c);
            row.CustomerId = customerId;
            row.ModifiedBy = user.Id;
            row.DateModified = DateTime.Now;
            if (row.CustomerExpenseId == 0) { row.CreatedBy = user.Id; row.DateCreated = DateTime.Now; }
            return Json.Ok(SaveRow(s, Expenses(s), user, row, ChangeLogTopic.CustomerExpense, customerId));
        });
        app.MapPost("/api/Customer/Expenses/Delete/{customerId}/{companyId}", async (uint customerId, HttpContext c, Store s) =>
        {
            DeleteRow(s, Expenses(s), Tokens.CurrentUser(c), Json.Copy<ExpenseRecord>(await Json.Body<CustomerExpense>(c.Request)), ChangeLogTopic.CustomerExpense, customerId);
            return Results.Ok();
        });

        // Treatment codes are retired, not removed.
        app.MapGet("/api/Customer/TreatmentCodes/Get/{customerId}", (uint customerId, Store s) => Json.Ok(TreatmentCodes(s).Where(t => t.CustomerId == customerId && t.DeletedOnUTC == null)
            .Select(t => { t.TreatmentCodeName = OptionName(s, "DecisionEngineTreatmentCodes", t.TreatmentCodeOptId); return t; }).ToList()));
        app.MapPost("/api/Customer/TreatmentCodes/Save", async (HttpContext c, Store s) =>
        {
            var row = await Json.Body<CustomerTreatmentCode>(c.Request);
            var user = Tokens.CurrentUser(c);
            if (row.CustomerTreatmentCodeId == 0) { row.CreatedByUserId = user.Id; row.CreatedOnUTC = DateTime.UtcNow; }
            return Json.Ok(SaveRow(s, TreatmentCodes(s), user, row, ChangeLogTopic.CustomerTreatmentCode, row.CustomerId));
        });
        app.MapPost("/api/Customer/TreatmentCodes/Delete", async (HttpContext c, Store s) =>
        {
            var row = await Json.Body<CustomerTreatmentCode>(c.Request);
            var stored = TreatmentCodes(s).Find(row.CustomerTreatmentCodeId);
            if (stored is null) return Results.NotFound();
            var retired = Json.Copy<CustomerTreatmentCode>(stored);
            retired.DeletedByUserId = (int)Tokens.CurrentUser(c).Id;
            retired.DeletedOnUTC = DateTime.UtcNow;
            SaveRow(s, TreatmentCodes(s), Tokens.CurrentUser(c), retired, ChangeLogTopic.CustomerTreatmentCode, stored.CustomerId);
            return Results.Ok();
        });

        // Conductors link a business customer to a person customer.
        app.MapGet("/api/Customer/Conductors/{customerId}", (uint customerId, Store s) => Json.Ok(Conductors(s).Where(x => (x.BusinessId == customerId || x.ConductorId == customerId) && x.IsActive).Select(x =>
        {
            x.BusinessName = CustomerEndpoints.Customers(s).Find(x.BusinessId) is { } b ? b.Dba ?? $"{b.FirstName} {b.LastName}" : x.BusinessName;
            x.ConductorName = CustomerEndpoints.Customers(s).Find(x.ConductorId) is { } p ? $"{p.FirstName} {p.LastName}" : x.ConductorName;
            return x;
        }).ToList()));
        app.MapPost("/api/Customer/Conductors/Save", async (HttpContext c, Store s) =>
        {
            var row = await Json.Body<Conductor>(c.Request);
            if (row.Id == 0) row.IsActive = true;
            return Json.Ok(SaveRow(s, Conductors(s), Tokens.CurrentUser(c), row, ChangeLogTopic.Conductor, row.BusinessId));
        });
        app.MapPost("/api/Customer/Conductors/Delete", async (HttpContext c, Store s) =>
        {
            var row = await Json.Body<Conductor>(c.Request);
            DeleteRow(s, Conductors(s), Tokens.CurrentUser(c), row, ChangeLogTopic.Conductor, row.BusinessId);
            return Results.Ok();
        });

        app.MapGet("/api/Customer/Vehicles/CheckDuplicateVin/{vin}/{vehicleId?}", (string vin, uint? vehicleId, Store s) =>
            Json.Ok(Vehicles(s).Where(v => string.Equals(v.VehicleVin?.Trim(), vin.Trim(), StringComparison.OrdinalIgnoreCase) && v.Id != (vehicleId ?? 0))));
        app.MapGet("/api/Customer/Vehicles/GetVehicleDetailsById/{vehicleId}", (uint vehicleId, Store s) =>
            Json.Ok(Vehicles(s).Find(vehicleId) is { } v ? CustomerEndpoints.Loans(s).Where(l => l.CustomerId == v.CustomerId && l.SysTypeId == 2)
                .Select(l => new JObject { ["VehicleId"] = vehicleId, ["HdrId"] = l.HdrId, ["LoanId"] = l.LoanId, ["Status"] = l.Status, ["Balance"] = l.Balance }).ToList() : new List<JObject>()));
        // Black Book is not rebuilt: VINs decode from the seeded entries; the value drops with mileage.
        app.MapGet("/api/appraisal/BlackBookSOAP/BlackBookLookup", (HttpRequest q, Store s) =>
        {
            var vin = q.Query["Vin"].ToString().Trim().ToUpperInvariant();
            if (vin.Length != 17) return Json.Ok(new { IsError = true, Error = "The VIN must be 17 characters.", Years = new int[0], Makes = new string[0], Models = new string[0], Series = new string[0], Styles = new string[0] });
            var entries = s.Value<List<BlackBookEntry>>("blackBook").Where(b => vin.StartsWith(b.VinPrefix, StringComparison.OrdinalIgnoreCase)).ToList();
            if (entries.Count == 0) return Json.Ok(null);
            int.TryParse(q.Query["Mileage"], out var mileage);
            var value = Math.Max(entries[0].CleanValue - Math.Max(mileage - 12000 * Math.Max(DateTime.Today.Year - entries[0].Year, 1), 0) * 0.05m, 500m);
            return Json.Ok(new
            {
                Error = (string)null,
                Years = entries.Select(e => e.Year).Distinct(),
                Makes = entries.Select(e => e.Make).Distinct(),
                Models = entries.Select(e => e.Model).Distinct(),
                Series = entries.Select(e => e.Series).Distinct(),
                Styles = entries.Select(e => e.Style).Distinct(),
                EstimatedValue = Math.Round(value, 0),
                MaxLoanAmount = Math.Round(value / 2, 0),
                VehicleMileages = new object[0],
            });
        });
        app.MapGet("/api/appraisal/BlackBookSOAP/PassengerVehiclesByVin/{vin}", (string vin, Store s) => Json.Ok(new
        {
            VehicleResponses = s.Value<List<BlackBookEntry>>("blackBook").Where(b => vin.StartsWith(b.VinPrefix, StringComparison.OrdinalIgnoreCase))
                .Select(b => new { Vin = vin, b.Year, b.Make, b.Model, b.Series, b.Style, b.CleanValue }),
            VehicleMileages = new object[0],
        }));

        // Communication preferences: one row per method; every change also goes to the history.
        app.MapGet("/api/Customer/CommPreferences/Get/{customerId}", (uint customerId, Store s) => Json.Ok(CommPreferencesOf(s, customerId)));
        app.MapGet("/api/Customer/CommPreferences/GetHistory/{customerId}", (uint customerId, Store s) => Json.Ok(CommHistory(s).Where(h => h.CustomerId == customerId).OrderByDescending(h => h.CreatedDateTime).ToList()));
        app.MapPost("/api/Customer/CommPreferences/Save", async (HttpContext c, Store s) =>
        {
            var user = Tokens.CurrentUser(c);
            var token = await Json.Body<JToken>(c.Request);
            var posted = token is JArray array ? array.ToObject<List<CommPreference>>(Json.Serializer) : new List<CommPreference> { token.ToObject<CommPreference>(Json.Serializer) };
            foreach (var preference in posted)
            {
                var stored = CommPreferences(s).Where(p => p.CustomerId == preference.CustomerId && p.CommunicationMethod == preference.CommunicationMethod).FirstOrDefault();
                var before = CommPreferencesOf(s, preference.CustomerId).FirstOrDefault(p => p.CommunicationMethod == preference.CommunicationMethod);
                if (before?.In == preference.In && stored is not null) continue;
                var row = Json.Copy<CommPreferenceRecord>(preference);
                row.Id = stored?.Id ?? 0;
                row.IsModified = false;
                CommPreferences(s).Save(row);
                CommHistory(s).Save(new CustomerCommunicationMethods
                {
                    CustomerId = preference.CustomerId, CompanyId = user.CompanyId, Category = preference.Category ?? before?.Category, Type = (uint)preference.CommunicationMethod,
                    CommunicationType = preference.Method ?? before?.Method, CommunicationName = preference.Method ?? before?.Method, Status = preference.In ? "Opted In" : "Opted Out",
                    IsIn = preference.In, InDateTime = preference.In ? DateTime.Now : null, IsOut = !preference.In, OutDateTime = preference.In ? null : DateTime.Now, CreatedDateTime = DateTime.Now,
                });
                CustomerEndpoints.RecordChange(s, user, ChangeLogTopic.CustomerCommunicationPreferences, preference.CustomerId, preference.CustomerId,
                    new { Method = before?.Method, In = before?.In }, new { Method = preference.Method ?? before?.Method, In = preference.In });
            }
            return Results.Ok();
        });

        // Text messages (PIN verification) are not sent anywhere: the PIN is kept and listed in /outbox.
        app.MapPost("/api/Communication/RequestPinByText", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<JObject>(c.Request);
            var number = Digits((string)request?["PhoneNumber"]);
            if (number.Length < 10) return Json.Ok(new { Result = false, ErrorCode = 1, Message = "Invalid phone number." });
            var pin = Random.Shared.Next(0, 10000).ToString("D4");
            Pins(s)[number] = pin;
            Outbox(s).Enqueue($"{DateTime.Now:O} to {number}: Your verification PIN is {pin}");
            return Json.Ok(new { Result = true, ErrorCode = 0, Message = "PIN sent." });
        });
        app.MapPost("/api/Communication/VerifyPin", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<JObject>(c.Request);
            var number = Digits((string)request?["PhoneNumber"]);
            if (!Pins(s).TryGetValue(number, out var pin) || pin != ((string)request?["Pin"])?.Trim())
            {
                return Json.Ok(new { Result = false, ErrorCode = 2, Message = "The PIN does not match." });
            }
            Pins(s).TryRemove(number, out _);
            foreach (var phone in Phones(s).Where(p => Digits(p.Number) == number)) phone.IsVerified = true;
            return Json.Ok(new { Result = true, ErrorCode = 0, Message = "Phone verified." });
        });
        app.MapGet("/outbox", (Store s) => Results.Text(string.Join("\n", Outbox(s))));
        app.MapPost("/api/communication/email/validate", (HttpRequest q) =>
        {
            var email = q.Query["emailAddress"].ToString();
            var valid = System.Net.Mail.MailAddress.TryCreate(email, out var parsed) && parsed.Host.Contains('.');
            return Json.Ok(new Zenlaria.Shared.Api.Models.Communication.EmailValidationResult(valid, false, false, valid ? "low" : "high",
                valid ? new List<string>() : new List<string> { "invalid_address" }));
        });

        // Appointments (the 005 Appointment shape is posted; CustomerAppointment rows are kept).
        app.MapGet("/api/Customer/Appointments/Get/{customerId}", (uint customerId, Store s) => Json.Ok(AppointmentsOf(s, customerId, upcoming: true)));
        app.MapGet("/api/Customer/Appointments/GetRecent/{customerId}", (uint customerId, Store s) => Json.Ok(AppointmentsOf(s, customerId, upcoming: false).Take(5).ToList()));
        app.MapGet("/api/Customer/Appointments/GetAppointmentHistory/{customerId}", (uint customerId, Store s) => Json.Ok(Appointments(s).Where(a => a.CustomerId == customerId).OrderByDescending(a => a.ApptDate).ToList()));
        app.MapPost("/api/appointment", async (HttpContext c, Store s) =>
        {
            var posted = await Json.Body<JObject>(c.Request);
            var user = Tokens.CurrentUser(c);
            var row = FromPosted(s, user, posted, new CustomerAppointment());
            SaveRow(s, Appointments(s), user, row, ChangeLogTopic.Appointment, row.CustomerId ?? 0);
            return Json.Ok(Answer(posted, row));
        });
        app.MapPut("/api/appointment", async (HttpContext c, Store s) =>
        {
            var posted = await Json.Body<JObject>(c.Request);
            var user = Tokens.CurrentUser(c);
            var stored = Appointments(s).Find((uint?)posted["Id"] ?? 0);
            if (stored is null) return Results.NotFound();
            var row = FromPosted(s, user, posted, Json.Copy<CustomerAppointment>(stored));
            SaveRow(s, Appointments(s), user, row, ChangeLogTopic.Appointment, row.CustomerId ?? 0);
            return Json.Ok(Answer(posted, row));
        });
        app.MapPost("/api/appointment/Delete", async (HttpContext c, Store s) =>
        {
            var posted = await Json.Body<JObject>(c.Request);
            var stored = Appointments(s).Find((uint?)posted["Id"] ?? 0);
            if (stored is not null) DeleteRow(s, Appointments(s), Tokens.CurrentUser(c), stored, ChangeLogTopic.Appointment, stored.CustomerId ?? 0);
            return Results.Ok();
        });
        app.MapGet("/api/appointment/ScheduledAppointmentDates", (HttpRequest q) =>
        {
            var schedule = new JObject();
            foreach (var (key, value) in q.Query) schedule[key] = value.ToString();
            foreach (var date in new[] { "StartDate", "EndDate", "LastOccurrenceDate", "CreatedDate" })
            {
                if (schedule[date] is { } text) schedule[date] = DateOnly.TryParse(text.ToString(), CultureInfo.InvariantCulture, out var d) ? d.ToString("yyyy-MM-dd") : null;
            }
            return Json.Ok(Occurrences(schedule.ToObject<Schedule>(Json.Serializer)));
        });
    }

    private static IResult SaveBank(Store s, UserRecord user, CustomerBankDetail bank, CustomerBankAddress address, bool force)
    {
        var customerId = bank.CustomerId ?? 0;
        var matches = Banks(s).Where(b => b.CustomerId != customerId && b.Id != bank.Id && !string.IsNullOrWhiteSpace(bank.AccountNumber)
            && b.AccountNumber == bank.AccountNumber?.Trim() && b.RoutingNumber == bank.RoutingNumber?.Trim());
        if (matches.Count > 0 && !force)
        {
            return Json.Ok(new
            {
                Status = "Failed",
                BankId = bank.Id == 0 ? (uint?)null : bank.Id,
                MatchingCustomers = matches.Select(b => CustomerEndpoints.Customers(s).Find(b.CustomerId ?? 0)).Where(x => x != null).Select(x => new
                {
                    CustomerId = x.Id, CustomerStoreId = x.StoreId, x.FirstName, x.LastName,
                    CustomerName = $"{x.FirstName} {x.LastName}", StoreName = SystemEndpoints.Stores(s).Find(x.StoreId ?? 0)?.Name,
                }),
            });
        }
        var id = SaveRow(s, Banks(s), user, bank, ChangeLogTopic.CustomerBank, customerId);
        if (address is not null)
        {
            address.CustomerBankId = id;
            address.CustomerId = customerId;
            address.CompanyId = user.CompanyId;
            address.Id = BankAddresses(s).Where(a => a.CustomerBankId == id).FirstOrDefault()?.Id ?? 0;
            BankAddresses(s).Save(address);
        }
        foreach (var field in bank.CustomFields ?? new())
        {
            SystemEndpoints.SaveValue(s, new Zenlaria.Shared.Api.Models.System.CustomFields.CustomFieldValueModel
            {
                FieldId = field.FieldId, RecordId = id, CompanyId = user.CompanyId, Value = field.Value, DateValue = field.DateValue, DecimalValue = field.DecimalValue, TypeId = field.TypeId,
            }, user.Id);
        }
        return Json.Ok(new { Status = "Success", BankId = (uint?)id, MatchingCustomers = new object[0] });
    }
}
