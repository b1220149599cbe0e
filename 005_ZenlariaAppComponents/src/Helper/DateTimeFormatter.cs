/*
 * Extension methods format DateTime and DateOnly as month, day and four-digit year, one adding
 * 24-hour time; each "/" prints the current culture's date separator.
 */
namespace Zenlaria.App.Components.Helper;

public static class DateTimeFormatter
{
    public static string ToDateString(this DateTime dt)
    {
        return dt.ToString("MM/dd/yyyy");
    }

    public static string ToDateStringDateOnly(this DateOnly dt)
    {
        return dt.ToString("MM/dd/yyyy");
    }

    public static string ToDateStringWithTime(this DateTime dt)
    {
        return dt.ToString("MM/dd/yyyy HH:mm:ss");
    }
}
