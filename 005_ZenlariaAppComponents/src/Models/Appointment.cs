/*
 * Holds the data for one customer appointment: the ids that link it to a store, customer, workflow
 * and assigned user, the outcome flags, and a large set of recurrence options. The recurrence
 * options are plain numbers and toggles for daily, weekly, monthly and yearly patterns, plus start
 * and end dates and an end-after count. Nothing in this class checks that these options agree with
 * each other or with EnableSchedule.
 */
using Newtonsoft.Json;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Models;
public class Appointment
{
    public uint Id { get; set; } = 0;
    public uint StoreId { get; set; }
    public uint CustomerId { get; set; }
    public uint WorkflowId { get; set; } = 0;
    public uint? SubjectId { get; set; }
    public uint AssignedUserId { get; set; }
    public DateTime? AppointmentDate { get; set; }
    public string Notes { get; set; }
    public uint? HeaderId { get; set; }
    public decimal? CommitmentAmount { get; set; }
    public bool Kept { get; set; }
    public bool NotKept { get; set; }
    public bool ShouldCreateSchedule { get; set; }
    /// <summary>
    /// Newtonsoft.Json skips IsRescheduling when it serializes or deserializes this object, so the
    /// flag stays on the object that set it and never appears in JSON.
    /// </summary>
    [JsonIgnore]
    public bool IsRescheduling { get; set; }
    public uint? ScheduleId { get; set; }

    // Appointment Schedule
    public bool EnableSchedule { get; set; } = false;
    /// <summary>
    /// Set once when the object is created, from the time zone of the machine running this code,
    /// unless a caller overwrites it.
    /// </summary>
    public string TimeZoneId { get; set; } = TimeZoneInfo.Local.Id;
    /// <summary>
    /// Starts as a new Schedule, so code can read it before any schedule is loaded without checking
    /// for null.
    /// </summary>
    public Schedule? AppointmentSchedule { get; set; } = new Schedule();
    public SchedulePeriod ChosenAppointmentSchedulePeriod { get; set; }
    public int DailyAppointmentSchedulePeriod { get; set; } = 0;
    public int DailyEveryNumberOfDaysOption { get; set; }
    public bool MondayToggle { get; set; } = false;
    public bool TuesdayToggle { get; set; } = false;
    public bool WednesdayToggle { get; set; } = false;
    public bool ThursdayToggle { get; set; } = false;
    public bool FridayToggle { get; set; } = false;
    public bool SaturdayToggle { get; set; } = false;
    public bool SundayToggle { get; set; } = false;
    public bool WeeklyCheck { get; set; }
    public int MonthlyEveryNumberOfMonthsOption { get; set; }
    public int MonthlyAppointmentSchedulePeriod { get; set; }
    public int MonthlyFirstOfEveryMonthOption { get; set; }
    public int WeekOfTheMonth { get; set; }
    public int DayOfTheWeek { get; set; }
    public int YearlyAppointmentSchedulePeriod { get; set; }
    public int MonthOfTheYear { get; set; }
    public int YearlyDayOfTheMonthOption { get; set; }
    public int DayOfTheWeekTextFlag { get; set; }
    public int YearlyDayOfTheWeek { get; set; }
    public int YearlyMonthOfTheYear { get; set; }
    public DateOnly ScheduledStartDatePickerValue { get; set; }
    public DateOnly ScheduledEndDatePickerValue { get; set; }
    public int EndDateSchedulePeriod { get; set; }
    public int EndAfterNumberOfOccurences{ get; set; }
}
