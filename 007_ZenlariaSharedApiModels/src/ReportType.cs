/*
 * Groups reports under one report type. Reports starts as an empty list, so adding to it needs no
 * null check, while SortOrder may be null.
 */
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models;

public class ReportType
{
    public uint ReportTypeId { get; set; }
    public string ReportCode { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string ZenlariaLMSImageURL { get; set; }
    public int? SortOrder { get; set; }
    public List<Report> Reports { get; set; } = new List<Report>();
}
