/*
 * Holds an optional report name used as a search filter.
 */
namespace Zenlaria.App.Components.Models;

public class ReportSearch
{
    public string? ReportName { get; set; }
}
