/*
 * Describes one report entry with its sort order, LMS file names, Tableau flag and link, and
 * custom flag. Name, Note and Description default to empty strings, while the other strings start
 * as null.
 */
namespace Zenlaria.Shared.Api.Models;

public class Report
{
    public uint ReportId { get; set; }
    public uint SortOrder { get; set; }
    public string LMSReportFilename { get; set; }
    public string LMSReportUIFilename { get; set; }
    public bool IsTableau { get; set; }
    public string TableauAnalyticsURL { get; set; }
    public bool IsCustomReport { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Note { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
