/*
 * Week within a month, from None at 0 through Last at 5.
 */
namespace Zenlaria.Shared.Api.Models.Application
{
    public enum WeekOfMonth
    {
        None = 0,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Last = 5
    }
}
