/*
 * Describes one income source with every field nullable, so an unanswered item stays null instead
 * of becoming zero or false. Pay timing fields cover weekday and week-of-month patterns, up to two
 * days of the month with last-day flags, and explicit last and next pay dates.
 */
using System;
using Application = Zenlaria.Shared.Api.Models.Application;

public class IncomeModel
{
    public Application.IncomeType? SourceType { get; set; }

    public Application.PayFrequency? Frequency { get; set; }
    public DayOfWeek? DayOfWeek { get; set; }
    public Application.WeekOfMonth? WeekOfMonth { get; set; }
    public Application.MonthlyPayFrequencyType? SameDaySameWeek { get; set; }

    public uint? DayOfMonth1 { get; set; }
    public bool? IsMonthlyLastDay { get; set; }
    public uint? DayOfMonth2 { get; set; }
    public bool? IsDayOfMonth2Lastday { get; set; }

    public DateTime? LastPayDate { get; set; }
    public DateTime? NextPayDate { get; set; }

    public bool? IsDirectDeposit { get; set; }

    public decimal? BeforeTaxAmount { get; set; }
    public decimal? AfterTaxAmount { get; set; }
    public decimal? NetPayAmount { get; set; }

    public uint? PayFrequencyId { get; set; }

    public Application.IncomeType? OtherSourceId { get; set; }
    public decimal? OtherAmount { get; set; }
}
