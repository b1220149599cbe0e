/*
 * Plain data holders for scheduler choice lists, each pairing a value or period with the text
 * shown for it.
 */
using Zenlaria.App.Components.Enumeration;

namespace Zenlaria.App.Components.Appointments;

public class TimePeriodRadioButtonModel
{
    public SchedulePeriod Period { get; set; }
    public string PeriodText { get; set; }
}

public class ScheduleRadioButtonModel
{
    public int PeriodId { get; set; }
    public string PeriodText { get; set; }
}

public class EndDateScheduleRadioButtonModel
{
    public int PeriodId { get; set; }
    public string PeriodText { get; set; }
}

/// <summary>
/// Yes and No are separate flags; nothing in the class stops both from being true or both from
/// being false.
/// </summary>
public class WeekdayChoice
{
    public string name { get; set; }
    public bool Yes { get; set; }
    public bool No { get; set; }
}

public class WeeksPerMonth
{
    public int WeekValueField { get; set; }
    public string WeekTextField { get; set; }
}

public class DaysOfTheWeek
{
    public int DayValueField { get; set; }
    public string DayTextField { get; set; }
}

public class MonthOftheYear
{
    public int MonthValueField { get; set; }
    public string MonthTextField { get; set; }
}

public class WeekListText
{
    public int WeekValueField { get; set; }
    public string WeekTextField { get; set; }
}
