using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.Customer.Employer;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents a CompanyPay.
/// </summary>
/// <remarks>
/// Table: company_pay.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("company_pay")]
public class CompanyPay
{
    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Column("id")]
    public uint Id { get; set; }
    /// <summary>
    /// Gets or sets the company identifier.
    /// </summary>
    /// <remarks>
    /// Field: company_id.
    /// </remarks>
    [Column("company_id")]
    public uint CompanyId { get; set; }
    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <remarks>
    /// Field: name.
    /// </remarks>
    [Column("name", TypeName = "varchar(128)")]
    public string Name { get; set; }
    /// <summary>
    /// Gets or sets the recur pattern.
    /// </summary>
    /// <remarks>
    /// Field: recur_pattern.
    /// </remarks>
    [Column("recur_pattern")]
    public RecurrencePattern RecurPattern { get; set; }
    /// <summary>
    /// Gets or sets the daily increment.
    /// </summary>
    /// <remarks>
    /// Field: daily_increment.
    /// </remarks>
    [Column("daily_increment")]
    public uint DailyIncrement { get; set; }
    /// <summary>
    /// Gets or sets the weekly increment.
    /// </summary>
    /// <remarks>
    /// Field: weekly_increment.
    /// </remarks>
    [Column("weekly_increment")]
    public uint WeeklyIncrement { get; set; }
    /// <summary>
    /// Gets or sets the day of the weekly_day_of_week.
    /// </summary>
    /// <remarks>
    /// Field: weekly_day_of_week.
    /// </remarks>
    [Column("weekly_day_of_week", TypeName = "int(10)")]
    public int WeeklyDayOfWeek { get; set; }

    /// <summary>
    /// Gets or sets the weekly day of month 1.
    /// </summary>
    /// <remarks>
    /// Field: weekly_day_of_month_1.
    /// </remarks>
    [Column("weekly_day_of_month_1")]
    public uint WeeklyDayOfMonth1 { get; set; }
    /// <summary>
    /// Gets or sets the weekly day of month10.
    /// </summary>
    /// <remarks>
    /// Field: weekly_day_of_month_2.
    /// </remarks>
    [Column("weekly_day_of_month_2")]
    public uint WeeklyDayOfMonth2 { get; set; }
    /// <summary>
    /// Gets or sets the weekly last day.
    /// </summary>
    /// <remarks>
    /// Field: weekly_last_day.
    /// </remarks>
    [Column("weekly_last_day")]
    public uint WeeklyLastDay { get; set; }
    /// <summary>
    /// Gets or sets the monthly increment.
    /// </summary>
    /// <remarks>
    /// Field: monthly_increment.
    /// </remarks>
    [Column("monthly_increment")]
    public uint MonthlyIncrement { get; set; }
    /// <summary>
    /// Gets or sets the monthly day of the week.
    /// </summary>
    /// <remarks>
    /// Field: monthly_dayofweek.
    /// </remarks>
    [Column("monthly_dayofweek")]
    public MonthlyDayOfWeek MonthlyDayOfWeek { get; set; }
    /// <summary>
    /// Gets or sets the monthly day of the week day.
    /// </summary>
    /// <remarks>
    /// Field: monthly_dayofweek_day.
    /// </remarks>
    [Column("monthly_dayofweek_day")]
    public uint MonthlyDayOfWeekDay { get; set; }
    /// <summary>
    /// Gets or sets the monthly day of.
    /// </summary>
    /// <remarks>
    /// Field: monthly_day_of.
    /// </remarks>
    [Column("monthly_day_of")]
    public uint MonthlyDayOf { get; set; }
    /// <summary>
    /// Gets or sets the monthly last day.
    /// </summary>
    /// <remarks>
    /// Field: monthly_last_day.
    /// </remarks>
    [Column("monthly_last_day")]
    public uint MonthlyLastDay { get; set; }
    /// <summary>
    /// Gets or sets the monthly same day.
    /// </summary>
    /// <remarks>
    /// Field: monthly_same_day.
    /// </remarks>
    [Column("monthly_same_day")]
    public byte MonthlySameDay { get; set; }
    /// <summary>
    /// Gets or sets the minimum loan length.
    /// </summary>
    /// <remarks>
    /// Field: min_loan_len.
    /// </remarks>
    [Column("min_loan_len")]
    public uint MinLoanLen { get; set; }
    /// <summary>
    /// Gets or sets the maximum loan length.
    /// </summary>
    /// <remarks>
    /// Field: max_loan_len.
    /// </remarks>
    [Column("max_loan_len")]
    public uint MaxLoanLen { get; set; }
    /// <summary>
    /// Gets or sets the force minimum loan length.
    /// </summary>
    /// <remarks>
    /// Field: force_min_loan_len.
    /// </remarks>
    [Column("force_min_loan_len")]
    public uint ForceMinLoanLen { get; set; }
    /// <summary>
    /// Gets or sets the force maximum loan length.
    /// </summary>
    /// <remarks>
    /// Field: force_max_loan_len.
    /// </remarks>
    [Column("force_max_loan_len")]
    public uint ForceMaxLoanLen { get; set; }
    /// <summary>
    /// Gets or sets the payment plan payments.
    /// </summary>
    /// <remarks>
    /// Field: pmtplan_pmts.
    /// </remarks>
    [Column("pmtplan_pmts")]
    public ushort PmtplanPmts { get; set; }
    /// <summary>
    /// Gets or sets the pmtplan term.
    /// </summary>
    /// <remarks>
    /// Field: pmtplan_term.
    /// </remarks>
    [Column("pmtplan_term")]
    public ushort PmtplanTerm { get; set; }
    /// <summary>
    /// Gets or sets the pmtplan balloon.
    /// </summary>
    /// <remarks>
    /// Field: pmtplan_balloon.
    /// </remarks>
    [Column("pmtplan_balloon")]
    public ushort PmtplanBalloon { get; set; }
    /// <summary>
    /// Gets or sets the total pmtplan payments.
    /// </summary>
    /// <remarks>
    /// Field: ttl_pmtplan_pmts.
    /// </remarks>
    [Column("ttl_pmtplan_pmts")]
    public ushort TtlPmtplanPmts { get; set; }
    /// <summary>
    /// Gets or sets the total pmtplan term.
    /// </summary>
    /// <remarks>
    /// Field: ttl_pmtplan_term.
    /// </remarks>
    [Column("ttl_pmtplan_term")]
    public ushort TtlPmtplanTerm { get; set; }
    /// <summary>
    /// Gets or sets the total pmtplan balloon.
    /// </summary>
    /// <remarks>
    /// Field: ttl_pmtplan_balloon.
    /// </remarks>
    [Column("ttl_pmtplan_balloon")]
    public ushort TtlPmtplanBalloon { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether the status.
    /// </summary>
    /// <remarks>
    /// Field: status.
    /// </remarks>
    [Column("status")]
    public bool Status { get; set; }
}
