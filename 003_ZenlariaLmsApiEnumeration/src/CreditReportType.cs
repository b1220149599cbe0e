using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// CreditReportType - see prc.credit_report_type
/// </summary>
public enum CreditReportType
{
    /// <summary>
    /// TransUnion
    /// </summary>
    [Description("TransUnion")]
    TransUnion = 1,

    /// <summary>
    /// CRS Aggregator
    /// </summary>
    [Description("CRS Aggregator")]
    CrsAggregator = 2
}
