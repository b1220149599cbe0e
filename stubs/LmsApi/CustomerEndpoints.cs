// Stand-in for the LMS API's customer endpoints: the customer record in its several views
// (profile, details, SQL row, initial data), search and fuzzy search, saving general information
// (recorded in the change log), loans and loan history, quotes, notes, new applications, and the
// change log itself. Credit reports are answered plainly from what is stored.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Shared.Api.Models.ChangeLog;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;
using CustomerStatusRow = Zenlaria.Shared.Api.Models.Customer.CustomerStatus;

namespace LmsApi;

/// <summary>The stored customer: the details view plus what the other views need.</summary>
public class CustomerRecord : CustomerDetails
{
    public DateTime? BirthDateValue { get; set; }
    public uint? ReferredById { get; set; }
}

/// <summary>A loan as stored: the customer's loan list row plus its company, store and amounts.</summary>
public class LoanRecord : History
{
    public uint CompanyId { get; set; }
    public uint StoreId { get; set; }
    public decimal InitialAmount { get; set; }
    public uint DaysLate { get; set; }
    public bool IsLegal { get; set; }
    public bool AllowRefi { get; set; }
}

public class NoteRecord
{
    public uint Id { get; set; }
    public uint CompanyId { get; set; }
    public uint UserId { get; set; }
    public string Username { get; set; }
    public ObjectMaster ObjectMaster { get; set; }
    public DateTime PostedDate { get; set; }
    public uint RecordId { get; set; }
    public string Content { get; set; }
    public string Title { get; set; }
    public NoteSource NoteSource { get; set; }
    public bool MustRead { get; set; }
    public bool IsOutstanding { get; set; }
    public List<uint> ReadBy { get; set; } = new();
}

public class ApplicationRecord
{
    public uint Id { get; set; }
    public Guid ApplicationId { get; set; }
    public uint CompanyId { get; set; }
    public uint CustomerId { get; set; }
    public uint StoreId { get; set; }
    public uint PurposeOfLoan { get; set; }
    public decimal LoanAmount { get; set; }
    public uint UserId { get; set; }
    public DateTime CreatedUtc { get; set; }
}

/// <summary>A change-log transaction as stored, with the customer it belongs to.</summary>
public class ChangeRecord : ChangeLogTransaction
{
    public uint RowId { get; set; }
    public uint CustomerId { get; set; }
    public string TopicName { get; set; }
}

public static class CustomerEndpoints
{
    public static Table<CustomerRecord> Customers(Store s) => s.Table<CustomerRecord>("customers");
    public static Table<LoanRecord> Loans(Store s) => s.Table<LoanRecord>("loans", nameof(History.HdrId));
    public static Table<Quote> Quotes(Store s) => s.Table<Quote>("quotes", nameof(Quote.QuoteId));
    public static Table<NoteRecord> Notes(Store s) => s.Table<NoteRecord>("notes");
    public static Table<ApplicationRecord> Applications(Store s) => s.Table<ApplicationRecord>("applications");
    public static Table<ChangeRecord> Changes(Store s) => s.Table<ChangeRecord>("changeLog", nameof(ChangeRecord.RowId));
    public static Table<CustomerStatusRow> Statuses(Store s) => s.Table<CustomerStatusRow>("customerStatuses");

    private static readonly string[] Topics = { "", "customer", "customer_phone", "customer_expense", "customer_addl_info", "customer_emp", "customer_id", "customer_addr", "customer_bank", "customer_conductor", "appointment", "customer_treatment_code", "customer_comm_opts", "customer_card" };

    private static readonly HashSet<string> NotLogged = new() { "Id", "CompanyId", "CustomerId", "LastUpdateDate", "LastUpdateId", "SsnHidden", "ModifiedDate", "DateModified", "ModifiedBy" };

    /// <summary>
    /// Records the fields that differ between the stored and the saved object as one change-log
    /// transaction (nothing when nothing changed; every set field when the row is new).
    /// </summary>
    public static void RecordChange(Store s, UserRecord user, ChangeLogTopic topic, uint recordId, uint customerId, object before, object after)
        => RecordChange(s, user, topic.ToString(), Topics[(int)topic], recordId, customerId, before, after);

    /// <summary>The same for a topic given by its enum member name and description (e.g. "Team", "team").</summary>
    public static void RecordChange(Store s, UserRecord user, string topicName, string topicDescription, uint recordId, uint customerId, object before, object after)
    {
        var old = before is null ? new JObject() : JObject.FromObject(before, Json.Serializer);
        var now = after is null ? new JObject() : JObject.FromObject(after, Json.Serializer);
        var items = new List<ChangeLogTransactionItem>();
        foreach (var name in old.Properties().Select(p => p.Name).Union(now.Properties().Select(p => p.Name)))
        {
            var a = old[name];
            var b = now[name];
            if (NotLogged.Contains(name) || !Plain(a) || !Plain(b) || Text(a) == Text(b)) continue;
            // A new row logs the values it was given; a removed row the values it had.
            if ((before is null ? Text(b) : after is null ? Text(a) : null) is "" or "False" or "0") continue;
            items.Add(new ChangeLogTransactionItem
            {
                FieldToken = FieldToken(topicName, name),
                Type = (b ?? a)?.Type.ToString().ToLowerInvariant() ?? "string",
                PreviousValue = Text(a),
                NextValue = Text(b),
            });
        }
        if (items.Count == 0) return;
        if ((before is null || after is null) && RowTokens.TryGetValue(topicName, out var rowToken))
        {
            items.Insert(0, new ChangeLogTransactionItem { FieldToken = rowToken + (before is null ? "Created" : "Deleted"), Type = "string" });
        }
        Changes(s).Save(new ChangeRecord
        {
            Id = Guid.NewGuid(),
            CompanyId = user.CompanyId,
            UserId = user.Id,
            UserName = user.Fullname,
            Topic = topicDescription,
            TopicName = topicName,
            RecordId = recordId,
            CustomerId = customerId,
            Items = items,
            TransactionDateTimeUtc = DateTime.UtcNow,
        });
    }

    // The app shows each field through its Changelog resource: the key for a field of a topic,
    // else the field's own name.
    private static readonly Dictionary<string, string> RowTokens = new()
    {
        ["CustomerAddress"] = "CustomerAddress", ["CustomerBank"] = "CustomerBank", ["CustomerEmployer"] = "CustomerIncome", ["CustomerIdentification"] = "CustId",
        ["CustomerExpense"] = "CustomerExpense", ["Appointment"] = "Appointment", ["CustomerPhone"] = "CustomerPhone", ["Conductor"] = "Conductor",
        ["CustomerAdditionalInformation"] = "AdditionalInformation", ["CustomerTreatmentCode"] = "CustomerTreatmentCode",
    };

    private static readonly Dictionary<string, string> FieldTokens = new()
    {
        ["Customer.FirstName"] = "frmCustGeneral_lblFldFirstName", ["Customer.LastName"] = "frmCustGeneral_lblFldLastName", ["Customer.MiddleName"] = "frmCustGeneral_lblFldMidName",
        ["Customer.Suffix"] = "frmCustGeneral_lblSuffix", ["Customer.EmailAddress"] = "frmCustGeneral_lblFldEmailAddress", ["Customer.Birthdate"] = "frmCustGeneral_lblFldBirthDate",
        ["Customer.Ssn"] = "frmCustGeneral_lblFldSsn", ["Customer.Status"] = "frmCustGeneral_lblFldStatus", ["Customer.StoreId"] = "frmCustGeneral_lblFldStore",
        ["Customer.HeardAboutId"] = "frmCustGeneral_lblFldHeardAbout", ["Customer.Language"] = "frmCustGeneral_lblFldPrefLanguage", ["Customer.Dba"] = "frmCustGeneral_lblFldDBA",
        ["Customer.CaseNumber"] = "frmCustGeneral_lblFldCaseNumber", ["Customer.TypeOfBusiness"] = "frmCustGeneral_lblFldTypeOfBusiness", ["Customer.CustomerType"] = "frmCustGeneral_lblFldCustomerType",
        ["Customer.BusinessDecription"] = "frmCustGeneral_lblFldBusinessDescription", ["Customer.PaydayLastSixMonths"] = "frmCustGeneral_lblFldPaydayLastSixMonths",
        ["Customer.OiTimeInCountry"] = "frmCustGeneral_lblFldTimeInUs", ["Customer.ReferrerId"] = "frmCustGeneral_lblReferredById", ["Customer.IsMilitary"] = "lblFldIsMilitary",
        ["Customer.MaxAdvLoanAmount"] = "MaxAdvLoanAmount", ["Customer.MaxTtlLoanAmount"] = "MaxTTLLoanAmount", ["Customer.MaxLocLoanAmount"] = "MaxLOCLoanAmount",
        ["Customer.MaxIntLoanAmount"] = "MaxInstLoanAmount", ["Customer.ExemptCertNum"] = "ExemptCertNum", ["Customer.WorkCompExempt"] = "WorkCompExempt",
        ["Customer.VehicleMake"] = "FrmCustVehicle_lblFldMake", ["Customer.VehicleModel"] = "FrmCustVehicle_lblFldModel", ["Customer.VehicleYear"] = "FrmCustVehicle_lblFldYear",
        ["Customer.VehicleVin"] = "FrmCustVehicle_lblFldVIN", ["Customer.VehicleColor"] = "FrmCustVehicle_lblFldColor", ["Customer.Mileage"] = "FrmCustVehicle_lblFldMileage",
        ["Customer.EstimatedValue"] = "FrmCustVehicle_lblFldEstimatedValue", ["Customer.MaxLoanAmount"] = "FrmCustVehicle_lblFldMaxLoanAmount", ["Customer.VehicleTagNum"] = "FrmCustVehicle_lblFldTagNumber",
        ["Customer.VehicleTitleNum"] = "FrmCustVehicle_lblFldTitleNumber", ["Customer.BbSeries"] = "FrmCustVehicle_lblFldSeries", ["Customer.Active"] = "FrmCustVehicle_lblActiveStatus",
        ["CustomerAddress.City"] = "CustomerAddressCity", ["CustomerAddress.CountryId"] = "CustomerAddressCountry", ["CustomerAddress.County"] = "CustomerAddressCounty",
        ["CustomerAddress.IsBad"] = "CustomerAddressIsBad", ["CustomerAddress.IsHidden"] = "CustomerAddressIsHidden", ["CustomerAddress.LandlordName"] = "CustomerAddressLandlord",
        ["CustomerAddress.LandlordPhone"] = "CustomerAddressLandlordPhone", ["CustomerAddress.MonthlyPayment"] = "CustomerAddressMonthlyPayment", ["CustomerAddress.MonthsAt"] = "CustomerAddressMonthsAt",
        ["CustomerAddress.Ownership"] = "CustomerAddressOwnership", ["CustomerAddress.IsPrimary"] = "CustomerAddressPrimary", ["CustomerAddress.StartDate"] = "CustomerAddressStartDate",
        ["CustomerAddress.Status"] = "CustomerAddressStatus", ["CustomerAddress.TypeId"] = "CustomerAddressType", ["CustomerAddress.IsBilling"] = "CustomerAddressBilling",
        ["CustomerPhone.Number"] = "PhoneNumber", ["CustomerPhone.Dnc"] = "DNC", ["CustomerPhone.Dnt"] = "DNT", ["CustomerPhone.IsBad"] = "Bad", ["CustomerPhone.IsHidden"] = "IsHidden", ["CustomerPhone.IsPrimary"] = "lblFldPrimary",
        ["CustomerBank.AccountNumber"] = "CustomerBankAccountNumber", ["CustomerBank.AccountOpenDate"] = "CustomerBankAccountOpen", ["CustomerBank.Status"] = "CustomerBankActive",
        ["CustomerBank.BeginBalanceAmt"] = "CustomerBankBeginningBalance", ["CustomerBank.CreditAmt"] = "CustomerBankCredits", ["CustomerBank.DebitAmt"] = "CustomerBankDebits",
        ["CustomerBank.IsDirectDeposit"] = "CustomerBankDirectDeposit", ["CustomerBank.EndBalanceAmt"] = "CustomerBankEndBalance", ["CustomerBank.IsHidden"] = "CustomerBankHidden",
        ["CustomerBank.Name"] = "CustomerBankName", ["CustomerBank.NumNSFs"] = "CustomerBankNsf", ["CustomerBank.Phone"] = "CustomerBankPhone", ["CustomerBank.PrevStmtDate"] = "CustomerBankPrevStatement",
        ["CustomerBank.IsPrimary"] = "CustomerBankPrimary", ["CustomerBank.RoutingNumber"] = "CustomerBankRoutingNumber", ["CustomerBank.BankVerificationOptionId"] = "CustomerBankVerification",
        ["CustomerEmployer.City"] = "CustomerIncomeCity", ["CustomerEmployer.DateEmployed"] = "CustomerIncomeDateEmployed", ["CustomerEmployer.Department"] = "CustomerIncomeDepartment",
        ["CustomerEmployer.IsDirectDep"] = "CustomerIncomeDirectDeposit", ["CustomerEmployer.Fax"] = "CustomerIncomeFax", ["CustomerEmployer.WorkHoursEnd"] = "CustomerIncomeHoursEnd",
        ["CustomerEmployer.WorkHoursStart"] = "CustomerIncomeHoursStart", ["CustomerEmployer.JobTitle"] = "CustomerIncomeJobTitle", ["CustomerEmployer.Name"] = "CustomerIncomeName",
        ["CustomerEmployer.Occupation"] = "CustomerIncomeOccupation", ["CustomerEmployer.PayAmount"] = "CustomerIncomePayAmount", ["CustomerEmployer.PayFrequencyId"] = "CustomerIncomePayFrequency",
        ["CustomerEmployer.Phone"] = "CustomerIncomePhone", ["CustomerEmployer.PrevPayDate"] = "CustomerIncomePrevPayDate", ["CustomerEmployer.LastPayStubDate"] = "CustomerIncomePrevPayStubDate",
        ["CustomerEmployer.IsPrimary"] = "CustomerIncomePrimary", ["CustomerEmployer.ProofOfIncome"] = "CustomerIncomeProofOfIncome", ["CustomerEmployer.StateId"] = "CustomerIncomeState",
        ["CustomerEmployer.Supervisor"] = "CustomerIncomeSupervisor", ["CustomerEmployer.SupervisorPhone"] = "CustomerIncomeSupervisorPhone", ["CustomerEmployer.Type"] = "CustomerIncomeType",
        ["CustomerEmployer.WorkHoursNote"] = "CustomerIncomeWorkHoursNote", ["CustomerEmployer.Zip"] = "CustomerIncomeZip",
        ["CustomerIdentification.Status"] = "CustIdActive", ["CustomerIdentification.CountryId"] = "CustIdCountry", ["CustomerIdentification.IsHidden"] = "CustIdDisplay",
        ["CustomerIdentification.IdExpirationDate"] = "CustIdExpiration", ["CustomerIdentification.IdIssuedOnDate"] = "CustIdIssuedOn", ["CustomerIdentification.IdNumber"] = "CustIdNumber",
        ["CustomerIdentification.IdOrigin"] = "CustIdOrigin", ["CustomerIdentification.IdState"] = "CustIdState", ["CustomerIdentification.TypeId"] = "CustIdType",
        ["CustomerIdentification.IdVerificationOption"] = "CustIdVerification", ["CustomerIdentification.IdZip"] = "CustIdZip",
        ["CustomerExpense.Amount"] = "CustomerExpenseAmount", ["CustomerExpense.OptionId"] = "CustomerExpenseType",
        ["Appointment.CommitmentAmount"] = "AppointmentCommitment", ["Appointment.ApptDate"] = "AppointmentDate", ["Appointment.Notes"] = "AppointmentNotes",
        ["Appointment.SubjectId"] = "AppointmentSubject", ["Appointment.ApptKept"] = "AppointmentKept", ["Appointment.NotKept"] = "AppointmentNotKept", ["Appointment.ScheduleId"] = "AppointmentHasSchedule",
        ["Conductor.ConductorType"] = "ConductorType", ["Conductor.BusinessName"] = "BusinessName",
        ["CustomerAdditionalInformation.OptItemId"] = "AdditionalInformationItem", ["CustomerAdditionalInformation.Option"] = "AdditionalInformationOption",
        ["CustomerAdditionalInformation.OtherReason"] = "AdditionalInformationReason", ["CustomerTreatmentCode.TreatmentCodeOptId"] = "CustomerTreatmentCode",
    };

    private static string FieldToken(string topicName, string field) => FieldTokens.TryGetValue($"{topicName}.{field}", out var token) ? token : field;

    // Values and lists of values are logged; nested objects are not.
    private static bool Plain(JToken token) => token is null or JValue || token is JArray array && array.All(x => x is JValue);

    private static string Text(JToken token) => token switch
    {
        null => string.Empty,
        JArray array => string.Join(", ", array.Select(x => x.ToString())),
        _ when token.Type == JTokenType.Null => string.Empty,
        // 1500 and 1500.0 are one amount: numbers are written without trailing zeros.
        JValue { Type: JTokenType.Integer or JTokenType.Float } number => Convert.ToDouble(number.Value).ToString(System.Globalization.CultureInfo.InvariantCulture),
        _ => token.ToString(),
    };

    private static ChangeLog ChangePage(Store s, IEnumerable<ChangeRecord> rows, uint companyId, ChangeLogTopic topic, uint? recordId, HttpRequest q)
    {
        int.TryParse(q.Query["page"], out var page);
        int.TryParse(q.Query["pageSize"], out var pageSize);
        uint? userId = uint.TryParse(q.Query["userId"], out var u) ? u : null;
        DateTime? from = DateTime.TryParse(q.Query["fromDate"], null, System.Globalization.DateTimeStyles.AdjustToUniversal, out var f) ? f : null;
        DateTime? to = DateTime.TryParse(q.Query["toDate"], null, System.Globalization.DateTimeStyles.AdjustToUniversal, out var t) ? t : null;
        var list = rows.Where(r => r.CompanyId == companyId && (userId is null or 0 || r.UserId == userId)
                && (from is null || r.TransactionDateTimeUtc >= from) && (to is null || r.TransactionDateTimeUtc <= to))
            .OrderByDescending(r => r.TransactionDateTimeUtc).ToList();
        var paged = Paging.Page(list, page, pageSize);
        return new ChangeLog
        {
            Transactions = paged.Items.Select(Json.Copy<ChangeLogTransaction>).ToList(),
            Users = s.Users().Where(x => list.Any(r => r.UserId == x.Id)).Select(x => new ApiUser { UserId = x.Id, DisplayName = x.Fullname }).ToList(),
            CompanyId = companyId,
            Topic = topic,
            RecordId = recordId,
            Page = paged.Page,
            PageSize = paged.PageSize,
            TotalItems = (uint)list.Count,
        };
    }

    public static string MaskSsn(string ssn) => string.IsNullOrEmpty(ssn) ? ssn : new string('*', Math.Max(ssn.Length - 4, 0)) + ssn[^Math.Min(4, ssn.Length)..];

    public static CustomerDetails ToDetails(Store s, CustomerRecord c, bool masked)
    {
        var details = Json.Copy<CustomerDetails>(c);
        if (masked) details.Ssn = MaskSsn(c.Ssn);
        details.SsnHidden = MaskSsn(c.Ssn);
        details.Status = Statuses(s).Find(c.StatusId ?? 0)?.Name ?? details.Status;
        details.Birthdate = c.BirthDateValue?.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        details.MstatusType = s.Value<List<SystemMaritalStatus>>("maritalStatuses").FirstOrDefault(m => m.MaritalStatusId == (uint)(c.MaritalStatus ?? -1))?.MaritalStatusType;
        var timezone = s.Value<List<ZenlariaTimezone>>("timezones").FirstOrDefault(z => z.ZenlariaTimezoneId == c.PreferredTimezoneId);
        details.TimezoneName = timezone?.Name;
        details.TimezoneUtcOffset = timezone?.UtcOffset;
        details.Language = s.Value<List<SystemLanguage>>("languages").FirstOrDefault(l => l.Id == c.PreferredLangId)?.Language;
        return details;
    }

    public static CustomerModel ToModel(CustomerRecord c) => new()
    {
        Id = c.Id, CompanyId = c.CompanyId, StoreId = c.StoreId ?? 0, FirstName = c.FirstName ?? string.Empty, LastName = c.LastName ?? string.Empty,
        MiddleName = c.MiddleName ?? string.Empty, Suffix = c.Suffix ?? string.Empty, Ssn = MaskSsn(c.Ssn) ?? string.Empty,
        NINLast4 = c.Ssn is { Length: >= 4 } ? c.Ssn[^4..] : string.Empty, NINType = (NINType)(c.NinTypeId ?? 1), Birthdate = c.BirthDateValue,
        EyeColor = c.EyeColor, Race = c.Race, Height = c.Height ?? string.Empty, Weight = c.Weight ?? string.Empty, Sex = c.Sex ?? string.Empty,
        EmailAddress = c.EmailAddress ?? string.Empty, ReferralId = c.ReferralId ?? string.Empty, Status = (Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus)(c.StatusId ?? 1),
        HeardAboutId = c.HeardAboutId ?? 0, IsMilitary = c.IsMilitary ?? false, CreatedDt = c.CreatedDate, PreferredLangId = (ushort?)c.PreferredLangId,
        MaritalStatus = (sbyte?)c.MaritalStatus, TimeInTheCountryId = c.TimeInCountry, PaydayInLastSixMonths = c.PaydayLastSixMonths,
    };

    private static string FullName(CustomerRecord c) => string.Join(" ", new[] { c.FirstName, c.MiddleName, c.LastName, c.Suffix }.Where(x => !string.IsNullOrWhiteSpace(x)));

    private static string Digits(string text) => new((text ?? string.Empty).Where(char.IsDigit).ToArray());

    public static CustomerFuzzySearch ToSearchItem(Store s, CustomerRecord c)
    {
        var store = SystemEndpoints.Stores(s).Find(c.StoreId ?? 0);
        var phone = CustomerSectionEndpoints.Phones(s).Where(p => p.CustomerId == c.Id).OrderByDescending(p => p.IsPrimary).FirstOrDefault();
        var address = CustomerSectionEndpoints.Addresses(s).Where(a => a.CustomerId == c.Id).OrderByDescending(a => a.IsPrimary).FirstOrDefault();
        var state = address is null ? null : SystemEndpoints.States(s).Find(address.StateId);
        return new CustomerFuzzySearch
        {
            Id = c.Id, CompanyId = c.CompanyId, FullName = FullName(c), Ssn = MaskSsn(c.Ssn), CustomerType = c.CustomerType == 2 ? "Business" : "Individual",
            Birthdate = c.BirthDateValue?.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), StoreId = c.StoreId, StoreName = store?.Name, StoreNum = store?.StoreNum,
            CustomerStatus = Statuses(s).Find(c.StatusId ?? 0)?.Name, PhoneNumber = phone?.Number, EmailAddress = c.EmailAddress,
            FullAddress = address is null ? null : $"{address.Address1}, {address.City}, {state?.Abbrev} {address.Zip}",
        };
    }

    private static bool Matches(Store s, CustomerRecord c, CustomerSearchCriteria q)
    {
        bool Has(string value, string part) => !string.IsNullOrWhiteSpace(value) && value.Contains(part.Trim(), StringComparison.OrdinalIgnoreCase);
        if (!string.IsNullOrWhiteSpace(q.Name))
        {
            var words = q.Name.Replace(",", " ").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (!words.All(w => Has(c.FirstName, w) || Has(c.LastName, w) || Has(c.MiddleName, w) || Has(c.Dba, w))) return false;
        }
        if (!string.IsNullOrWhiteSpace(q.CustomerId) && q.CustomerId.Trim() != c.Id.ToString()) return false;
        if (!string.IsNullOrWhiteSpace(q.EmailAddress) && !Has(c.EmailAddress, q.EmailAddress)) return false;
        if (!string.IsNullOrWhiteSpace(q.ReferralId) && !Has(c.ReferralId, q.ReferralId)) return false;
        if (!string.IsNullOrWhiteSpace(q.CaseNumber) && !Has(c.CaseNumber, q.CaseNumber)) return false;
        if (q.DateOfBirth is not null && c.BirthDateValue?.Date != q.DateOfBirth.Value.Date) return false;
        if (q.CustomerStatusId is not null && c.StatusId != q.CustomerStatusId) return false;
        if (!string.IsNullOrWhiteSpace(q.PhoneNumber) && !CustomerSectionEndpoints.Phones(s).Where(p => p.CustomerId == c.Id).Any(p => Digits(p.Number).Contains(Digits(q.PhoneNumber)))) return false;
        if (!string.IsNullOrWhiteSpace(q.EmployerName) && !CustomerSectionEndpoints.Employers(s).Where(e => e.CustomerId == c.Id).Any(e => Has(e.Name, q.EmployerName))) return false;
        if (q.StateId is not null && !CustomerSectionEndpoints.Addresses(s).Where(a => a.CustomerId == c.Id).Any(a => a.StateId == q.StateId)) return false;
        if (!string.IsNullOrWhiteSpace(q.VIN) && !CustomerSectionEndpoints.Vehicles(s).Where(v => v.CustomerId == c.Id).Any(v => Has(v.VehicleVin, q.VIN))) return false;
        if (!string.IsNullOrWhiteSpace(q.PublicLoanId) && !Loans(s).Where(l => l.CustomerId == c.Id).Any(l => Has(l.LoanId, q.PublicLoanId))) return false;
        foreach (var field in q.CustomFieldSearchCriteria ?? new())
        {
            var values = SystemEndpoints.CustomFieldValues(s).Where(v => v.FieldId == field.CustomFieldId && v.RecordId == c.Id && v.IsActive);
            if (!values.Any(v => (field.StringSearchCriteria is null || Has(v.Value, field.StringSearchCriteria))
                && (field.DecimalSearchCriteria is null || v.DecimalValue == field.DecimalSearchCriteria)
                && (field.DateTimeSearchCriteria is null || v.DateValue?.Date == field.DateTimeSearchCriteria.Value.Date))) return false;
        }
        return true;
    }

    private static int Distance(string a, string b)
    {
        var d = new int[a.Length + 1, b.Length + 1];
        for (var i = 0; i <= a.Length; i++) d[i, 0] = i;
        for (var j = 0; j <= b.Length; j++) d[0, j] = j;
        for (var i = 1; i <= a.Length; i++)
            for (var j = 1; j <= b.Length; j++)
                d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1));
        return d[a.Length, b.Length];
    }

    /// <summary>
    /// Every word of the query must match the customer: part of a name (or a name one letter
    /// off), the e-mail, a phone number, the id, the last four of the SSN, or the address.
    /// </summary>
    private static bool FuzzyMatches(Store s, CustomerRecord c, string[] words)
    {
        var names = new[] { c.FirstName, c.LastName, c.MiddleName, c.Dba }.Where(n => !string.IsNullOrWhiteSpace(n)).Select(n => n.ToLowerInvariant()).ToList();
        var phones = CustomerSectionEndpoints.Phones(s).Where(p => p.CustomerId == c.Id).Select(p => Digits(p.Number)).ToList();
        var addresses = CustomerSectionEndpoints.Addresses(s).Where(a => a.CustomerId == c.Id).Select(a => $"{a.Address1} {a.City} {a.Zip}".ToLowerInvariant()).ToList();
        return words.All(word =>
        {
            var w = word.ToLowerInvariant();
            var digits = Digits(w);
            return names.Any(n => n.Contains(w) || (w.Length > 3 && Distance(n, w) <= 1))
                || (c.EmailAddress ?? string.Empty).ToLowerInvariant().Contains(w)
                || (digits.Length >= 4 && digits.Length == w.Length && (phones.Any(p => p.Contains(digits)) || (c.Ssn ?? string.Empty).EndsWith(digits)))
                || c.Id.ToString() == w
                || addresses.Any(a => a.Contains(w));
        });
    }

    private static void ApplyEdit(Store s, CustomerRecord c, CustomerEdit e)
    {
        c.CompanyId = e.CompanyId == 0 ? c.CompanyId : e.CompanyId;
        c.CustomerType = e.CustomerType ?? c.CustomerType;
        c.TypeOfBusiness = e.TypeOfBusiness;
        c.CaseNumber = e.CaseNum;
        c.FirstName = e.FirstName;
        c.MiddleName = e.MiddleName;
        c.LastName = e.LastName;
        c.Suffix = e.Suffix;
        c.BusinessDecription = e.BusinessDescription;
        c.Dba = e.Dba;
        if (e.NoSsn) c.Ssn = null;
        else if (!string.IsNullOrWhiteSpace(e.Ssn) && !e.Ssn.Contains('*')) c.Ssn = e.Ssn.Replace("-", string.Empty);
        c.NinTypeId = e.NinTypeId ?? c.NinTypeId;
        c.BirthDateValue = e.BirthDate?.Date;
        c.MaritalStatus = (int?)e.MaritalStatus;
        c.PreferredLangId = e.Language;
        c.MaxAdvLoanAmount = e.MaxAdvLoanAmount;
        c.MaxTtlLoanAmount = e.MaxTtlLoanAmount;
        c.MaxLocLoanAmount = e.MaxLocLoanAmount;
        c.MaxIntLoanAmount = e.MaxIntLoanAmount;
        c.EmailAddress = e.EmailAddress;
        c.EyeColor = (int?)e.EyeColor;
        c.Race = (int?)e.Race;
        c.Weight = e.Weight;
        c.Height = e.Height;
        c.Sex = e.Sex;
        c.StatusId = e.StatusId ?? c.StatusId;
        c.HeardAboutId = e.HeardAboutId;
        c.IsMilitary = e.IsMilitary;
        c.ReferralId = e.ReferralId;
        c.ReferrerId = e.ReferrerId;
        c.StoreId = e.StoreId ?? c.StoreId;
        c.TimeInCountry = e.TimeInCountry;
        c.PaydayLastSixMonths = e.PaydayLastSixMonths;
        c.WorkCompAmount = e.WorkersCompPolicyAmount;
        c.WorkCompRenewalDate = e.WorkersCompRenewalDate;
        c.AnnualCcLimit = e.AnnualCCLimitAmount;
        c.ChkPreferredRate = e.CheckPreferredRate;
        c.CorpDocIdNum = e.CorpDocId;
        c.ExemptCertNum = e.ExemptCertNum;
        c.WorkCompExempt = e.WorkCompExempt;
        c.WorkCompNum = e.WorkCompNum;
        c.PreferredTimezoneId = (uint?)e.PreferredTimezone;
        c.Status = Statuses(s).Find(c.StatusId ?? 0)?.Name;
    }

    /// <summary>Saves general information (new when the id is 0); the changes go to the change log.</summary>
    private static uint SaveCustomer(Store s, UserRecord user, CustomerEdit edit)
    {
        lock (s.Gate)
        {
            var stored = edit.Id == 0 ? null : Customers(s).Find(edit.Id);
            var record = stored is null ? new CustomerRecord { CompanyId = user.CompanyId, CreatedDate = DateTime.Now, CreatedBy = user.Id, StatusId = 1, NinTypeId = 1 } : Json.Copy<CustomerRecord>(stored);
            ApplyEdit(s, record, edit);
            if (!string.IsNullOrWhiteSpace(edit.OnlineUsername) && edit.OnlineUsername != edit.ExistingOnlineUsername)
            {
                var names = CustomerSectionEndpoints.OnlineUsernames(s);
                var name = names.Where(n => n.CustomerId == record.Id).FirstOrDefault() ?? new OnlineUsername { CustomerId = record.Id, IsEditable = true };
                name.Username = edit.OnlineUsername;
                names.Save(name);
            }
            record.LastUpdateDate = DateTime.Now;
            record.LastUpdateId = user.Id;
            var id = Customers(s).Save(record);
            RecordChange(s, user, ChangeLogTopic.Customer, id, id, stored is null ? null : ToDetails(s, stored, false), ToDetails(s, record, false));
            foreach (var field in edit.CustomFields ?? new())
            {
                SystemEndpoints.SaveValue(s, new Zenlaria.Shared.Api.Models.System.CustomFields.CustomFieldValueModel
                {
                    FieldId = field.FieldId, RecordId = id, CompanyId = record.CompanyId, Value = field.Value, DateValue = field.DateValue, DecimalValue = field.DecimalValue, TypeId = field.TypeId,
                }, user.Id);
            }
            return id;
        }
    }

    /// <summary>
    /// NumNsf and NumChargeoff are fixed at zero here, whatever the stored loans hold.
    /// </summary>
    public static LoanHistory LoanHistoryOf(Store s, CustomerRecord c)
    {
        var loans = Loans(s).Where(l => l.CustomerId == c.Id).OrderBy(l => l.OrigDate).ToList();
        var open = loans.Where(l => l.Balance > 0).OrderByDescending(l => l.OrigDate).FirstOrDefault();
        return new LoanHistory
        {
            CustomerId = c.Id,
            CustomerStatus = Statuses(s).Find(c.StatusId ?? 0)?.Name,
            CsIsBad = Statuses(s).Find(c.StatusId ?? 0)?.AdvBadFlag,
            NumLoans = loans.Count,
            FirstLoan = loans.FirstOrDefault()?.OrigDate,
            LastLoan = loans.LastOrDefault()?.OrigDate,
            NumPaid = loans.Count(l => l.Balance == 0),
            NumLegal = loans.Count(l => l.IsLegal),
            NumDefault = loans.Count(l => l.DaysLate > 60),
            NumNsf = 0,
            NumChargeoff = 0,
            OsHdrId = open?.HdrId,
            OsStatus = open?.Status,
            OsDaysLate = (int?)open?.DaysLate,
            OsBalance = open?.Balance,
            OsLoandId = open?.LoanId,
            AvgPmtAmt = loans.Count == 0 ? null : Math.Round(loans.Average(l => l.PmtAmt), 2),
            AvgLoan = loans.Count == 0 ? null : Math.Round(loans.Average(l => l.TotalNote), 2),
            AvgDaysLate = loans.Count == 0 ? null : (int)loans.Average(l => l.DaysLate),
            PrevLoanCount = loans.Count(l => l.Balance == 0),
            PmtProfile = string.Concat(loans.Select(l => l.DaysLate > 0 ? "L" : "P")),
        };
    }

    public static FullLoanHistory ToFullHistory(LoanRecord l) => new()
    {
        HdrId = l.HdrId, CompanyId = l.CompanyId, StoreId = l.StoreId, LoanModelId = l.LoanModelId, CustomerId = l.CustomerId, SysTypeId = l.SysTypeId,
        BusinessDateCreated = l.OrigDate, ActualDateCreated = l.OrigDate, LastServiceBusinessDate = l.LastSvcBusDate, Balance = l.Balance, StatusId = l.StatusId,
        InitialAmount = l.InitialAmount, CollectionsStatusId = l.CollectionsStatusId, PublicLoanId = l.LoanId, Status = l.Status, LoanModelName = l.LoanModelName,
        IsOutstanding = l.Balance > 0,
    };

    private static CustomerRecord Customer(Store s, uint id) => Customers(s).Find(id);

    public static void Map(WebApplication app)
    {
        app.MapGet("/api/Customer/Profile/{id}", (uint id, Store s) => Customer(s, id) is { } c ? Json.Ok(ToModel(c)) : Results.NotFound());
        app.MapGet("/api/Customer/GetCustomerDetails/{id}/{masked?}", (uint id, bool? masked, Store s) => Customer(s, id) is { } c ? Json.Ok(ToDetails(s, c, masked ?? true)) : Results.NotFound());
        app.MapGet("/api/Customer/GetCustomerDetail/{id}", (uint id, Store s) => Customer(s, id) is { } c ? Json.Ok(WithBirthdate(Json.Copy<CustomerSql>(c), c)) : Results.NotFound());
        app.MapGet("/api/Customer/GetCustomerDetailsByReferrer/{referrerId}", (string referrerId, Store s) =>
            Json.Ok(Customers(s).Where(c => c.ReferralId == referrerId).Select(c => ToDetails(s, c, true)).FirstOrDefault()));
        app.MapGet("/api/Customer/GetCustomerDemographics/{eyeColorId}/{raceId}", (int eyeColorId, int raceId, Store s) => Json.Ok(new CustomerDemographics
        {
            EyeColor = SystemEndpoints.Options(s, "CustomerEyeColors").FirstOrDefault(o => o.OptionItemId == eyeColorId)?.Item,
            Race = SystemEndpoints.Options(s, "CustomerRaces").FirstOrDefault(o => o.OptionItemId == raceId)?.Item,
        }));
        app.MapGet("/api/Customer/DemographicsEnabled", (Store s) => Results.Text(SystemEndpoints.Company(s).DemographicsEnabled.ToString().ToLowerInvariant()));
        app.MapGet("/api/Customer/MilitaryDetails/{id}", (uint id, Store s) => Json.Ok(s.Table<CustomerMilitary>("military").Where(m => m.CustomerId == id).FirstOrDefault()));
        app.MapGet("/api/Customer/GetOnlineUsernames/{id}", (uint id, Store s) => Json.Ok(CustomerSectionEndpoints.OnlineUsernames(s).Where(n => n.CustomerId == id)));
        // The route allows a storeId, but the handler takes no parameters, so every store gets the
        // server's current date.
        app.MapGet("/api/Customer/GetStoreBusinessDate/{storeId?}", () => Json.Ok(DateTime.Today));
        app.MapGet("/api/Customer/GetStatusList/{includeSystem}", (bool includeSystem, Store s) => Json.Ok(Statuses(s).Where(x => includeSystem || x.IsSystem != true)));
        app.MapGet("/api/Customer/GetTimezones", (Store s) => Json.Ok(s.Value<List<ZenlariaTimezone>>("timezones")));
        app.MapGet("/api/Customer/GetPayFrequencies", (Store s) => Json.Ok(CustomerSectionEndpoints.PayFrequencies(s)));
        app.MapGet("/api/Customer/EncodeSearchString/{text}", (string text) =>
            Results.Text("q=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_')));
        app.MapPost("/api/Customer/GetFieldValue", async (HttpContext c, Store s) =>
        {
            // Looks a value up in one of the stored tables: the row whose CompareField equals CompareValue.
            var request = await Json.Body<FieldValueRequest>(c.Request);
            var rows = s.Value<JArray>(request?.Table ?? string.Empty) ?? new JArray();
            var row = rows.OfType<JObject>().FirstOrDefault(r => r[request.CompareField]?.ToString() == request.CompareValue?.ToString());
            return Results.Text(row?[request.DataTextField]?.ToString() ?? string.Empty);
        });

        app.MapPost("/api/Customer/Search", async (HttpContext c, Store s) =>
        {
            var criteria = await Json.Body<CustomerSearchCriteria>(c.Request) ?? new CustomerSearchCriteria();
            var user = Tokens.CurrentUser(c);
            var found = criteria.IsEmpty() ? new List<CustomerRecord>() : Customers(s).Where(x => x.CompanyId == user.CompanyId && Matches(s, x, criteria)).OrderBy(x => x.LastName).ThenBy(x => x.FirstName).ToList();
            var page = criteria.GetAllResults || criteria.Take <= 0 ? found : found.Skip(criteria.Skip).Take(criteria.Take).ToList();
            return Json.Ok(new SearchResults(found.Count, page.Select(x => ToSearchItem(s, x)).ToList(), SearchGuid(c.Request)));
        });
        app.MapPost("/api/Customer/FuzzySearch", async (HttpContext c, Store s) =>
        {
            var query = await Json.Body<string>(c.Request) ?? string.Empty;
            int.TryParse(c.Request.Query["skip"], out var skip);
            int.TryParse(c.Request.Query["take"], out var take);
            var words = query.Replace(",", " ").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var user = Tokens.CurrentUser(c);
            var found = words.Length == 0 ? new List<CustomerRecord>() : Customers(s).Where(x => x.CompanyId == user.CompanyId && FuzzyMatches(s, x, words)).OrderBy(x => x.LastName).ThenBy(x => x.FirstName).ToList();
            var page = take <= 0 ? found : found.Skip(skip).Take(take).ToList();
            return Json.Ok(new SearchResults(found.Count, page.Select(x => ToSearchItem(s, x)).ToList(), SearchGuid(c.Request)));
        });
        app.MapPost("/api/Customer/CustomerSearch", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<CustomerSearchRequest>(c.Request);
            var criteria = Json.Copy<CustomerSearchCriteria>(request) ?? new CustomerSearchCriteria();
            return Json.Ok(Customers(s).Where(x => Matches(s, x, criteria)).Select(x => Json.Copy<CustomerSearchResult>(ToSearchItem(s, x))).ToList());
        });

        app.MapPost("/api/Customer/SaveCustomer", async (HttpContext c, Store s) => Json.Ok(SaveCustomer(s, Tokens.CurrentUser(c), await Json.Body<CustomerEdit>(c.Request))));
        app.MapPost("/api/Customer/EditCustomer", async (HttpContext c, Store s) =>
        {
            SaveCustomer(s, Tokens.CurrentUser(c), await Json.Body<CustomerEdit>(c.Request));
            return Results.Ok();
        });
        // The storeId route segment is not bound, so duplicate SSNs are looked for across the
        // whole company, not just one store.
        app.MapGet("/api/Customer/CheckDuplicateSsn/{companyId}/{storeId}/{ssn}/{noSsn}", (uint companyId, string ssn, bool noSsn, Store s) =>
        {
            var digits = Digits(ssn);
            return Json.Ok(noSsn || digits.Length == 0 ? new List<DuplicateSsn>() : Customers(s).Where(x => x.CompanyId == companyId && Digits(x.Ssn) == digits)
                .Select(x => new DuplicateSsn { Id = x.Id, StoreId = x.StoreId ?? 0, StoreName = SystemEndpoints.Stores(s).Find(x.StoreId ?? 0)?.Name, FirstName = x.FirstName, LastName = x.LastName, Ssn = MaskSsn(x.Ssn), NinTypeId = x.NinTypeId ?? 1 }).ToList());
        });

        app.MapGet("/api/Customer/GetInitialData/{id}/{includeSystem}", (uint id, bool includeSystem, Store s) =>
        {
            var c = Customer(s, id);
            if (c is null) return Results.NotFound();
            return Json.Ok(new CustomerData
            {
                CustomerId = id,
                Customer = ToModel(c),
                // The number in full: the screens mask it themselves (FormatNIN) and unhide it for Show_full_SSN.
                CustomerDetails = ToDetails(s, c, false),
                ReferredCustomer = Customers(s).Where(x => x.ReferralId != null && x.ReferralId == c.ReferrerId).Select(x => ToDetails(s, x, true)).FirstOrDefault(),
                Addresses = CustomerSectionEndpoints.AddressesOf(s, id),
                Banks = CustomerSectionEndpoints.BanksOf(s, id),
                Cards = s.Table<CustomerCard>("cards").Where(x => x.CustomerId == id),
                Phones = CustomerSectionEndpoints.Phones(s).Where(x => x.CustomerId == id),
                CustomerIdTypes = SystemEndpoints.Options(s, "CustomerIdTypes"),
                LoanHistory = LoanHistoryOf(s, c),
                Loans = Loans(s).Where(l => l.CustomerId == id).Select(Json.Copy<History>).ToList(),
                StoreBusDate = DateTime.Today,
                OnlineUsernames = CustomerSectionEndpoints.OnlineUsernames(s).Where(n => n.CustomerId == id),
                Demographics = new CustomerDemographics { Height = c.Height, Weight = c.Weight, Sex = c.Sex },
                Appointments = CustomerSectionEndpoints.AppointmentsOf(s, id, upcoming: true),
                RecentAppointments = CustomerSectionEndpoints.AppointmentsOf(s, id, upcoming: false).Take(5).ToList(),
                CommunicationPreferences = CustomerSectionEndpoints.CommPreferencesOf(s, id),
                VehicleProps = CustomerSectionEndpoints.Vehicles(s).Where(v => v.CustomerId == id),
                Employers = CustomerSectionEndpoints.EmployersOf(s, id),
                Expenses = CustomerSectionEndpoints.ExpensesOf(s, id),
                TreatmentCodes = CustomerSectionEndpoints.TreatmentCodes(s).Where(t => t.CustomerId == id && t.DeletedOnUTC == null),
                AdditionalInformation = CustomerSectionEndpoints.AdditionalInfo(s).Where(a => a.CustomerId == id),
                CustomerIdentification = CustomerSectionEndpoints.Identifications(s).Where(x => x.CustomerId == id),
                CustomerStatuses = Statuses(s).Where(x => includeSystem || x.IsSystem != true),
                Timezones = s.Value<List<ZenlariaTimezone>>("timezones"),
                PayFrequencies = CustomerSectionEndpoints.PayFrequencies(s),
                DemographicsEnabled = SystemEndpoints.Company(s).DemographicsEnabled,
                Conductors = CustomerSectionEndpoints.Conductors(s).Where(x => x.BusinessId == id || x.ConductorId == id),
                ConductorAssociatedBusinesses = CustomerSectionEndpoints.Conductors(s).Where(x => x.ConductorId == id).Select(x => Customer(s, x.BusinessId)).Where(x => x != null).Select(ToModel).ToList(),
                CustomerSpouses = CustomerSectionEndpoints.Spouses(s).Where(x => x.CustomerId == id && x.IsActive),
                CustomFields = SystemEndpoints.ValuesFor(s, id, (uint)CustomFieldCategory.Customer),
                CustomFieldDefinedValues = SystemEndpoints.DefinedValues(s).Where(d => !d.IsDeleted),
            });
        });

        // The optional storeId segment is not bound, so the history always covers all of the
        // customer's loans.
        app.MapGet("/api/Customer/GetLoanHistory/{id}/{storeId?}", (uint id, Store s) => Customer(s, id) is { } c ? Json.Ok(LoanHistoryOf(s, c)) : Results.NotFound());
        app.MapGet("/api/Customer/GetFullLoanHistory/{id}", (uint id, Store s) => Json.Ok(Loans(s).Where(l => l.CustomerId == id).Select(ToFullHistory).ToArray()));
        app.MapGet("/api/Customer/GetCustomerLoans/{id}", (uint id, Store s) => Json.Ok(Loans(s).Where(l => l.CustomerId == id).Select(Json.Copy<History>).ToList()));
        app.MapGet("/api/Customer/quotes/{companyId}/{id}", (uint companyId, uint id, Store s) => Json.Ok(Quotes(s).Where(q => q.CustomerId == id && q.CompanyId == companyId).OrderByDescending(q => q.CreatedActualDate)));
        app.MapGet("/api/Customer/PutCustomerLoanToLegalStatus/{hdrId}/{allowRefi}", (uint hdrId, bool allowRefi, HttpContext c, Store s) => Json.Ok(SetLegal(s, Tokens.CurrentUser(c), hdrId, true, allowRefi)));
        app.MapGet("/api/Customer/PutCustomerLoanFromLegalStatus/{hdrId}/{allowRefi}", (uint hdrId, bool allowRefi, HttpContext c, Store s) => Json.Ok(SetLegal(s, Tokens.CurrentUser(c), hdrId, false, allowRefi)));
        app.MapGet("/api/Customer/AssociatedBusinesses/{id}", (uint id, Store s) =>
            Json.Ok(CustomerSectionEndpoints.Conductors(s).Where(x => x.ConductorId == id && x.IsActive).Select(x => Customer(s, x.BusinessId)).Where(x => x != null).Select(ToModel).ToList()));
        app.MapGet("/api/Customer/GetPublicLoanId/{hdrId}", (uint hdrId, Store s) => Results.Text(Loans(s).Find(hdrId)?.LoanId ?? string.Empty));
        // The companyId segment is not bound, so applications are matched on the customer id
        // alone.
        app.MapGet("/api/Customer/GetInProgressApplications/{companyId}/{id}", (uint id, Store s) => Json.Ok(Applications(s).Where(a => a.CustomerId == id).Select(a => a.ApplicationId).ToArray()));

        app.MapPost("/api/Lms/Customer/Application/{id}/{storeId}/{purpose}/{amount}", (uint id, uint storeId, uint purpose, decimal amount, HttpContext c, Store s) =>
        {
            var user = Tokens.CurrentUser(c);
            var customer = Customer(s, id);
            string error = customer is null ? "Customer not found." : amount <= 0 ? "The loan amount must be greater than zero." : SystemEndpoints.Stores(s).Find(storeId) is null ? "Store not found." : null;
            if (error is not null) return Json.Ok(new { IsError = true, ErrorMessage = error });
            var application = new ApplicationRecord { ApplicationId = Guid.NewGuid(), CompanyId = user.CompanyId, CustomerId = id, StoreId = storeId, PurposeOfLoan = purpose, LoanAmount = amount, UserId = user.Id, CreatedUtc = DateTime.UtcNow };
            Applications(s).Save(application);
            return Json.Ok(new { IsError = false, ErrorMessage = (string)null, ApplicationId = application.ApplicationId, application.Id });
        });

        // The companyId segment is not bound, so the totals come from the customer's own rows
        // whatever company is named.
        app.MapGet("/api/Customer/GetCustomerExpenses/{companyId}/{id}", (uint id, Store s) =>
        {
            var income = CustomerSectionEndpoints.EmployersOf(s, id).Where(e => e.IsActive != false).Sum(e => e.NetPayAmount ?? e.PayAmount ?? 0);
            var rent = CustomerSectionEndpoints.Addresses(s).Where(a => a.CustomerId == id && a.IsPrimary).Sum(a => a.MonthlyPayment);
            var expenses = CustomerSectionEndpoints.ExpensesOf(s, id).Where(x => x.IsEnabled).Sum(x => x.Amount);
            return Json.Ok(new Zenlaria.Shared.Api.Models.Reports.CreditExpenses { TotalIncome = income, RentMortgagePayments = rent, TotalExpenses = expenses + rent });
        });
        // Credit bureaus are not rebuilt: the stored reports of the customer are answered as they are.
        app.MapGet("/api/Report/Credit/GetCreditReports/{companyId}/{storeId}/{id}/{reportType}/{isAutoPull}", (uint id, int reportType, Store s) =>
            Json.Ok(new JObject { ["Reports"] = new JArray(s.Value<JArray>("creditReports")?.Where(r => (uint?)r["CustomerId"] == id && (int?)r["ReportType"] == reportType) ?? Enumerable.Empty<JToken>()) }));
        // Only the customer id and report id are used, so companyId and reportType have no effect
        // on which report is returned.
        app.MapGet("/api/Report/Credit/GetCreditReport/{companyId}/{id}/{reportId}/{reportType}", (uint id, uint reportId, Store s) =>
            Json.Ok(s.Value<JArray>("creditReports")?.FirstOrDefault(r => (uint?)r["CustomerId"] == id && (uint?)r["Id"] == reportId)));

        app.MapPost("/api/Note", async (HttpContext c, Store s) => Json.Ok(AddNote(s, Tokens.CurrentUser(c), await Json.Body<NoteRecord>(c.Request))));
        app.MapPost("/api/Note/AddReadNote", async (HttpContext c, Store s) =>
        {
            var user = Tokens.CurrentUser(c);
            var note = await Json.Body<NoteRecord>(c.Request);
            var stored = note.Id == 0 ? AddNote(s, user, note) : Notes(s).Find(note.Id);
            if (stored is not null && !stored.ReadBy.Contains(user.Id)) stored.ReadBy.Add(user.Id);
            return Json.Ok(stored);
        });
        app.MapPost("/api/Note/UpdateNote", async (HttpContext c, Store s) =>
        {
            var note = await Json.Body<NoteRecord>(c.Request);
            var stored = Notes(s).Find(note.Id);
            if (stored is null) return Results.NotFound();
            stored.Content = note.Content;
            stored.Title = note.Title;
            stored.MustRead = note.MustRead;
            stored.IsOutstanding = note.IsOutstanding;
            return Json.Ok(stored);
        });
        app.MapGet("/api/Note/GetNotes/{recordId}/{objectMaster}", (uint recordId, int objectMaster, Store s) =>
            Json.Ok(Notes(s).Where(n => n.RecordId == recordId && (int)n.ObjectMaster == objectMaster).OrderByDescending(n => n.PostedDate)));
        app.MapGet("/api/Note/GetUnreadNotes/{customerId}", (uint customerId, HttpContext c, Store s) =>
            Json.Ok(Notes(s).Where(n => n.RecordId == customerId && n.MustRead && !n.ReadBy.Contains(Tokens.CurrentUser(c).Id)).OrderByDescending(n => n.PostedDate)));

        // The topic comes as the enum member's name (or number); rows are matched on that name.
        app.MapGet("/api/changelog/Get", (HttpContext c, Store s) =>
        {
            var (topic, name) = TopicOf(c.Request);
            uint.TryParse(c.Request.Query["recordId"], out var recordId);
            return Json.Ok(ChangePage(s, Changes(s).Where(r => string.Equals(r.TopicName, name, StringComparison.OrdinalIgnoreCase) && r.RecordId == recordId), Tokens.CurrentUser(c).CompanyId, topic, recordId, c.Request));
        });
        app.MapGet("/api/changelog/GetAggregateChangeLog", (HttpContext c, Store s) =>
        {
            var (topic, name) = TopicOf(c.Request);
            uint? customerId = uint.TryParse(c.Request.Query["customerId"], out var id) ? id : null;
            return Json.Ok(ChangePage(s, Changes(s).Where(r => (customerId is null || r.CustomerId == customerId) && (name == nameof(ChangeLogTopic.None) || string.Equals(r.TopicName, name, StringComparison.OrdinalIgnoreCase))),
                Tokens.CurrentUser(c).CompanyId, topic, customerId, c.Request));
        });
    }

    private static (ChangeLogTopic Topic, string Name) TopicOf(HttpRequest request)
    {
        var text = request.Query["topic"].ToString();
        if (string.IsNullOrWhiteSpace(text)) return (ChangeLogTopic.None, nameof(ChangeLogTopic.None));
        return Enum.TryParse<ChangeLogTopic>(text, true, out var topic) ? (topic, topic.ToString()) : (ChangeLogTopic.None, text);
    }

    private static CustomerSql WithBirthdate(CustomerSql sql, CustomerRecord c)
    {
        sql.Birthdate = c.BirthDateValue;
        return sql;
    }

    private static Guid SearchGuid(HttpRequest request) => Guid.TryParse(request.Query["searchGuid"], out var guid) ? guid : Guid.NewGuid();

    private static NoteRecord AddNote(Store s, UserRecord user, NoteRecord note)
    {
        note.Id = 0;
        note.CompanyId = user.CompanyId;
        note.UserId = user.Id;
        note.Username = user.Fullname;
        note.PostedDate = DateTime.UtcNow;
        Notes(s).Save(note);
        return note;
    }

    private static bool SetLegal(Store s, UserRecord user, uint hdrId, bool legal, bool allowRefi)
    {
        var loan = Loans(s).Find(hdrId);
        if (loan is null) return false;
        var before = Json.Copy<LoanRecord>(loan);
        loan.IsLegal = legal;
        loan.AllowRefi = allowRefi;
        loan.IsEligibleForRefinance = allowRefi;
        loan.SubStatusName = legal ? "Legal" : null;
        loan.FullStatus = legal ? $"{loan.Status} - Legal" : loan.Status;
        RecordChange(s, user, ChangeLogTopic.Customer, loan.CustomerId, loan.CustomerId, new { Legal = before.IsLegal, AllowRefi = before.AllowRefi }, new { Legal = legal, AllowRefi = allowRefi });
        return true;
    }
}
