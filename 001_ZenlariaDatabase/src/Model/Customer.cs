/*
 * Maps one row of the customer table. Column attributes bind each property to its snake_case
 * column, and for the name, SSN and email fields they also fix a varchar size. NINType, Status and
 * CustomerType hold values of enumerations from the API layer. The two online user names and the
 * custom field list are NotMapped, so they live only on the object and are never read from or
 * written to the table. Clone gives a shallow copy, so a caller can edit or compare a customer
 * without changing the original's own property values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Database.Model.CustomFields;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Database.Model;

[ExcludeFromCodeCoverage]
[Table("customer")]
public class Customer
{
    [Column("id"), Key]
    public uint Id { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("store_id")]
    public uint StoreId { get; set; }
    /// <summary>
    /// TypeName declares the column as varchar(32), so names longer than 32 characters do not fit
    /// the column as declared.
    /// </summary>
    [Column("first_name", TypeName = "varchar(32)")]
    public string? FirstName { get; set; }
    [Column("last_name", TypeName = "varchar(32)")]
    public string? LastName { get; set; }
    [Column("middle_name", TypeName = "varchar(32)")]
    public string? MiddleName { get; set; }
    [Column("ssn", TypeName = "varchar(32)")]
    public string? Ssn { get; set; }
    [Column("nin_type_id")]
    public NINType NINType { get; set; }
    /// <summary>
    /// Declared as varchar(4), so at most four characters are held here, in a column separate from
    /// the full Ssn.
    /// </summary>
    [Column("nin_last4", TypeName = "varchar(4)")]
    public string? NINLast4 { get; set; }
    /// <summary>
    /// The date column type keeps only the calendar day, so any time of day set on this DateTime is
    /// not kept by the column.
    /// </summary>
    [Column("birthdate", TypeName = "date")]
    public DateTime? Birthdate { get; set; }
    [Column("eye_color")]
    public int? EyeColor { get; set; }
    [Column("race")]
    public int? Race { get; set; }
    [Column("status_id")]
    public CustomerStatus Status { get; set; }
    [Column("scan_id")]
    public uint ScanId { get; set; }
    [Column("heard_about_id")]
    public uint HeardAboutId { get; set; }
    [Column("is_military")]
    public bool IsMilitary { get; set; }
    [Column("created_dt")]
    public DateTime? CreatedDt { get; set; }
    [Column("preferred_lang_id")]
    public ushort? PreferredLangId { get; set; }
    [Column("marital_status")]
    public sbyte? MaritalStatus { get; set; }
    [Column("time_in_country")]
    public uint? TimeInTheCountryId { get; set; }
    [Column("payday_last_six_months")]
    public bool? PaydayInLastSixMonths { get; set; }
    [Column("referral_id")]
    public string? ReferralId { get; set; }
    [Column("referred_by_id")]
    public uint? ReferredById { get; set; }
    [Column("max_loan_amt")]
    public decimal? MaxLoanAmount { get; set; }
    [Column("max_ttl_loan_amt")]
    public decimal? MaxTitleLoanAmount { get; set; }
    [Column("max_loc_amt")]
    public decimal? MaxLocAmount { get; set; }
    [Column("max_int_loan_amt")]
    public decimal? MaxIntLoanAmount { get; set; }
    [Column("chk_preferred_rate")]
    public decimal? ChkPreferredRate { get; set; }
    [Column("business_description")]
    public string? BusinessDescription { get; set; }
    [Column("work_comp_amt")]
    public decimal? WorkCompAmt { get; set; }
    [Column("work_comp_amt_last_updated_utc")]
    public DateTime? WorkCompAmtLastUpdatedUtc { get; set; }
    [Column("work_comp_renewal_date")]
    public DateOnly? WorkCompRenewalDate { get; set; }
    [Column("work_comp_renewal_last_updated_utc")]
    public DateTime? WorkCompRenewalDateUpdatedUtc { get; set; }
    [Column("work_comp_exempt")]
    public bool WorkCompExempt { get; set; }
    [Column("work_comp_num")]
    public string? WorkCompNum { get; set; }
    [Column("annual_cc_limit")]
    public decimal? AnnualCcLimit { get; set; }
    [Column("case_number")]
    public string? CaseNumber { get; set; }
    [Column("last_update_dte")]
    public DateOnly? LastUpdateDate { get; set; }
    [Column("last_update_id")]
    public uint? LastUpdateId { get; set; }
    [Column("preferred_timezone_id")]
    public uint? PreferredTimeZoneId { get; set; }
    [Column("corp_doc_id_num")]
    public string? CorpDocIdNum { get; set; }
    [Column("exempt_cert_num")]
    public string? ExemptCertNum { get; set; }

    /// <summary>
    /// This property and OnlineUserName below are NotMapped, so they are carried on the object only
    /// and are never saved in the customer row.
    /// </summary>
    [NotMapped]
    public string? ExistingOnlineUserName { get; set; }
    [NotMapped]
    public string? OnlineUserName { get; set; }

    /// <summary>
    /// MemberwiseClone copies each property value, so value and string properties become
    /// independent. The clone and the original still share the same CustomFields list, so adding a
    /// value to one list also shows in the other.
    /// </summary>
    public Customer Clone()
    {
        return (Customer)this.MemberwiseClone();
    }

    /// <summary>
    /// A new instance starts as Individual until a value is set or loaded from the customer_type
    /// column.
    /// </summary>
    [Column("customer_type")]
    public CustomerType CustomerType { get; set; } =
        CustomerType.Individual;
    /// <summary>
    /// These string properties start as empty strings rather than null, so a freshly created
    /// customer can be read without null checks; a null assigned later is not blocked here.
    /// </summary>
    [Column("suffix", TypeName = "varchar(12)")]
    public string Suffix { get; set; } = string.Empty;
    [Column("height")]
    public string Height { get; set; } = string.Empty;
    [Column("weight")]
    public string Weight { get; set; } = string.Empty;
    [Column("sex")]
    public string Sex { get; set; } = string.Empty;
    [Column("email_addr", TypeName = "varchar(48)")]
    public string EmailAddress { get; set; } = string.Empty;
    [Column("dba")]
    public string Dba { get; set; } = string.Empty;
    [Column("type_of_business")]
    public string TypeOfBusiness { get; set; } = string.Empty;
    /// <summary>
    /// Starts as an empty list so callers can add values at once; being NotMapped, its contents are
    /// not part of the customer row.
    /// </summary>
    [NotMapped]
    public List<CustomFieldValue> CustomFields { get; set; } = new();
}
