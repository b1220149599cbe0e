using System;

namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// 
/// </summary>
public class Schedule
{
    /// <summary>
    /// 
    /// </summary>
    public uint Id { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint CompanyId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint StoreId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint UserId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint ItemFlag { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public int ItemId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string RecurPattern { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short DailyIncrement { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short DailyWeekday { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short WeeklyIncrement { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string WeeklyDays { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short MonthlyDaynum { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short MonthlyIncrement { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string MonthlyDayof { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short MonthlyDayofNum { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short YearlyMonth { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short YearlyMonthDaynum { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string YearlyMdayof { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short YearlyMonthof { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short YearlyMonthOfWDN { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public DateOnly? StartDate { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public DateOnly? EndDate { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public short EndAfterNum { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public DateOnly? LastOccurrenceDate { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public int OccurrenceNum { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string Comments { get; set; } = string.Empty;

    /// <summary>
    /// 
    /// </summary>
    public DateOnly? CreatedDate { get; set; }
}
