/*
 * Read model for a customer's employer that carries the same employer columns as the customer_emp
 * mapping plus values from related rows: pay frequency name and recurrence settings, loan length
 * limits, and state name and abbreviation. Navigation properties to State, CompanyPay and
 * OptionItem let a query load the related rows through the matching id properties. Custom field
 * values and their data are held in memory only.
 */
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Database.Model.CustomFields;
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Database.Model;

[ExcludeFromCodeCoverage]
public class CustomerEmployerDetail
{
    [Key]
    [Column("id")]
    public uint Id { get; set; }

    [Column("company_id")]
    public uint CompanyId { get; set; }

    [Column("customer_id")]
    public uint CustomerId { get; set; }

    [Column("emp_type")]
    public IncomeType Type { get; set; }

    [Column("addr1", TypeName = "varchar(64)")]
    public string Addr1 { get; set; } = null!;

    [Column("addr2", TypeName = "varchar(48)")]
    public string? Addr2 { get; set; }

    [Column("city", TypeName = "varchar(48)")]
    public string City { get; set; } = null!;

    [Column("state_id")]
    public uint StateId { get; set; }

    [Column("zip", TypeName = "varchar(10)")]
    public string Zip { get; set; } = null!;

    [Column("job_title", TypeName = "varchar(128)")]
    public string? JobTitle { get; set; }

    [Column("occupation")]
    [MaxLength(128)]
    public string? Occupation { get; set; }

    [Column("employer_opt_item_id")]
    public uint? EmployerOptItemId { get; set; }

    [Column("supervisor")]
    [MaxLength(128)]
    public string? Supervisor { get; set; }

    [Column("supervisor_phone", TypeName = "varchar(24)")]
    public string? SupervisorPhone { get; set; }

    [Column("department")]
    [MaxLength(128)]
    public string? Department { get; set; }

    [Column("phone", TypeName = "varchar(24)")]
    public string? Phone { get; set; }

    [Column("fax", TypeName = "varchar(24)")]
    public string? Fax { get; set; }

    [Column("date_employed", TypeName = "date")]
    public DateOnly? DateEmployed { get; set; }

    [Column("date_employed_end", TypeName = "date")]
    public DateOnly? DateEmployedEnd { get; set; }

    [Column("is_present")]
    public bool? IsPresent { get; set; }

    [Column("pay_amount", TypeName = "decimal(19,4)")]
    public decimal? PayAmount { get; set; }

    /// <summary>
    /// Gross monthly income
    /// </summary>
    [Column("net_pay_amount", TypeName = "decimal(19,4)")]
    public decimal? NetPayAmount { get; set; }

    [Column("prev_pay_date", TypeName = "date")]
    public DateOnly? PrevPayDate { get; set; }

    [Column("prev_paystub_date", TypeName = "date")]
    public DateOnly? LastPayStubDate { get; set; }

    [Column("pay_freq_id")]
    public uint PayFrequencyId { get; set; }

    [Column("next_pay_date", TypeName = "date")]
    public DateOnly? NextPayDate { get; set; }

    [Column("is_directdep")]
    public bool IsDirectDep { get; set; }

    [Column("is_primary")]
    public bool IsPrimary { get; set; }

    [Column("work_hours_start")]
    public TimeOnly? WorkHoursStart { get; set; }

    [Column("work_hours_end")]
    public TimeOnly? WorkHoursEnd { get; set; }

    [Column("work_hours_note")]
    public string? WorkHoursNote { get; set; }

    [Column("name", TypeName = "varchar(128)")]
    public string Name { get; set; } = null!;

    /// <summary>
    /// Nullable here, unlike the non-nullable ProofOfIncomeId in CustomerEmployer, so the
    /// ProofOfIncome navigation is optional and a row without proof of income loads with null.
    /// </summary>
    [Column("proof_of_income")]
    public uint? ProofOfIncomeId { get; set; }

    [Column("other_proof_of_income")]
    public string? OtherProofOfIncome { get; set; }

    [Column("pay_freq_name")]
    public string? PayFreqName { get; set; }

    /// <summary>
    /// The recurrence fields from here through monthly_last_day hold the pay schedule details read
    /// alongside the pay frequency name; all are nullable.
    /// </summary>
    [Column("recur_pattern")]
    public string? RecurPattern { get; set; }

    [Column("daily_increment")]
    public uint? DailyIncrement { get; set; }

    [Column("weekly_increment")]
    public uint? WeeklyIncrement { get; set; }

    [Column("weekly_day_of_week")]
    public int? WeeklyDayOfWeek { get; set; }

    [Column("weekly_day_of_month_1")]
    public uint? WeeklyDayOfMonth1 { get; set; }

    [Column("weekly_day_of_month_2")]
    public uint? WeeklyDayOfMonth2 { get; set; }

    [Column("weekly_last_day")]
    public uint? WeeklyLastDay { get; set; }

    [Column("monthly_increment")]
    public uint? MonthlyIncrement { get; set; }

    [Column("monthly_dayofweek")]
    public string? MonthlyDayOfWeek { get; set; }

    [Column("monthly_dayofweek_day")]
    public uint? MonthlyDayOfWeekDay { get; set; }

    [Column("monthly_last_day")]
    public uint? MonthlyLastDay { get; set; }

    [Column("min_loan_len")]
    public uint? MinLoanLen { get; set; }

    [Column("max_loan_len")]
    public uint? MaxLoanLen { get; set; }

    /// <summary>
    /// The column name is StateName rather than snake case, so the source must expose exactly that
    /// name; it repeats data reachable through the State navigation without loading it.
    /// </summary>
    [Column("StateName")]
    public string? StateName { get; set; }

    [Column("abbrev")]
    public string? Abbrev { get; set; }

    [Column("active")]
    public bool? IsActive { get; set; }

    [Column("employer_verification_opt_id")]
    public uint? EmployerVerificationOptionId { get; set; }

    /// <summary>
    /// ForeignKey on a navigation names the scalar property holding its key, so State is joined on
    /// StateId; since StateId is not nullable the relationship is required.
    /// </summary>
    [ForeignKey(nameof(StateId))]
    public State? State { get; set; }

    /// <summary>
    /// Three navigations point to OptionItem, so each names its own key property; without these
    /// attributes EF Core could not tell which id backs which navigation.
    /// </summary>
    [ForeignKey(nameof(EmployerOptItemId))]
    public OptionItem? OptionItem { get; set; }

    /// <summary>
    /// Loads a CompanyPay row through the non-nullable PayFrequencyId.
    /// </summary>
    [ForeignKey(nameof(PayFrequencyId))]
    public CompanyPay? PayFrequency { get; set; }

    [ForeignKey(nameof(ProofOfIncomeId))]
    public OptionItem? ProofOfIncome { get; set; }

    [ForeignKey(nameof(EmployerVerificationOptionId))]
    public OptionItem? EmployerVerification { get; set; }

    /// <summary>
    /// Both lists are not mapped and start empty, so callers fill them after loading and can
    /// enumerate them without null checks.
    /// </summary>
    [NotMapped]
    public List<CustomFieldValueData> CustomFieldsData { get; set; } = [];

    [NotMapped]
    public List<CustomFieldValue> CustomFields { get; set; } = [];
}
