/*
 * Picks which weekday occurrence in a month: First to Fourth, or Last; None is zero.
 */
namespace Zenlaria.Lms.Api.Enumeration.Customer.Employer
{
    public enum MonthlyDayOfWeek : int
    {
        None = 0,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Last = 5
    }
}
