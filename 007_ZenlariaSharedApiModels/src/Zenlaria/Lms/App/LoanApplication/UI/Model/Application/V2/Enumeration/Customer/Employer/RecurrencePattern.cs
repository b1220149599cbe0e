/*
 * Two recurrence enums; the implicit values 0 to 5 of MonthlyDayOfWeek match the numbers of
 * WeekOfMonth.
 */
namespace Zenlaria.Lms.App.LoanApplication.UI.Model.Application.V2.Enumeration.Customer.Employer;

public enum RecurrencePattern
{
    None,
    Daily,
    Weekly,
    Monthly
}

public enum MonthlyDayOfWeek
{
    None,
    First,
    Second,
    Third,
    Fourth,
    Last
}
