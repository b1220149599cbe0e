/*
 * Both dates default to DateTime.MinValue, and UserId defaults to zero.
 */
namespace Zenlaria.Shared.Api.Models.ChangeLog;

public class ChangeLogFilters
{
    public DateTime StartDate { get; set; } = DateTime.MinValue;

    public DateTime EndDate { get; set; } = DateTime.MinValue;

    public uint UserId { get; set; }
}
