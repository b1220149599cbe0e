/*
 * Renders a clickable card for one report, or for a report type when no report is given: a Telerik
 * card inside an anchor whose href comes from ReportUrl. ReportUrl uses the report's own analytics
 * URL when the report is flagged for it, and otherwise asks BuildReportUrl for a /classic/reports
 * query string built from the type and report ids. The title and body are localizer lookups keyed
 * by the report's name and description, falling back to the type's.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.Reports;

public class ReportCard : ComponentBase
{
    [Parameter]
    public Report? Report { get; set; }

    [Parameter]
    public ReportType? ReportType { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Localizer { get; set; }

    /// <summary>
    /// Link target for the card's anchor, or null when Report is null. When Report is set but
    /// ReportType is null, the result is either the analytics URL or null.
    /// </summary>
    private string? ReportUrl
    {
        get
        {
            if (Report == null)
            {
                return null;
            }

            // Both the flag and a non-blank URL are required. A flagged report with an empty or
            // whitespace URL falls through to the classic link.
            if (Report.IsTableau && !string.IsNullOrWhiteSpace(Report.TableauAnalyticsURL))
            {
                return Report.TableauAnalyticsURL;
            }

            return BuildReportUrl();
        }
    }

    /// <summary>
    /// Both Report and ReportType must be set; otherwise no URL is built.
    /// </summary>
    private string? BuildReportUrl()
    {
        if (Report == null || ReportType == null)
        {
            return null;
        }

        // Example: report 57 under type 13 gives
        // /classic/reports?type_id=13&report_id=280&mode=1&rpt_id=57. The real report id travels
        // in rpt_id, while report_id stays fixed.
        if (Report.ReportId != 280 && ReportType.ReportTypeId == 13)
        {
            // Pass default values expected in this report
            return $"/classic/reports?type_id={ReportType.ReportTypeId}&report_id=280&mode=1&rpt_id={Report.ReportId}";
        }

        // Report 280 itself under type 13 gives ...&report_id=280&mode=0&rpt_id=0.
        if (Report.ReportId == 280 && ReportType.ReportTypeId == 13)
        {
            // Change these values to match the newer report definition
            return $"/classic/reports?type_id={ReportType.ReportTypeId}&report_id=280&mode=0&rpt_id=0";
        }

        // Every other type takes the plain form. Example: type 4, report 57 gives
        // /classic/reports?type_id=4&report_id=57.
        return $"/classic/reports?type_id={ReportType.ReportTypeId}&report_id={Report.ReportId}";
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Rendering is skipped only when both parameters are null, so a card with just one of them
        // set still renders.
        if (Report == null && ReportType == null)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "reportCardOuter");
        builder.OpenElement(2, "a");
        builder.AddAttribute(3, "href", ReportUrl);
        builder.OpenComponent<TelerikCard>(4);
        builder.AddComponentParameter(5, "Width", "300px");
        builder.AddComponentParameter(6, "Class", "component reportCard");
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<CardHeader>(8);
            cardBuilder.AddComponentParameter(9, "Class", "k-hbox component-title");
            cardBuilder.AddAttribute(10, "ChildContent", (RenderFragment)(headerBuilder =>
            {
                headerBuilder.OpenComponent<CardTitle>(11);
                headerBuilder.AddAttribute(12, "ChildContent", (RenderFragment)(titleBuilder =>
                {
                    // The localizer key is the report name, then the type name, then an empty
                    // string.
                    titleBuilder.AddContent(13, Localizer[Report?.Name ?? ReportType?.Name ?? string.Empty].Value);
                }));
                headerBuilder.CloseComponent();
            }));
            cardBuilder.CloseComponent();

            cardBuilder.OpenComponent<CardSeparator>(14);
            cardBuilder.CloseComponent();

            cardBuilder.OpenComponent<CardBody>(15);
            cardBuilder.AddAttribute(16, "ChildContent", (RenderFragment)(bodyBuilder =>
            {
                bodyBuilder.AddContent(17, Localizer[Report?.Description ?? ReportType?.Description ?? string.Empty].Value);
            }));
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
    }
}
