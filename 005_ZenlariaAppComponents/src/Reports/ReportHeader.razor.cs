/*
 * Renders a report definition's header as a list. The title and company name always appear,
 * followed by one labelled item for each non-empty region, district, store and employee name, and
 * for the as-of date and each date range held in RptFilters. Report and Report.RptFilters must
 * both be non-null at render time, since neither is null-checked. Each optional item has its own
 * fixed sequence numbers, so the render-tree diff stays aligned when some items are left out.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Zenlaria.Shared.Api.Models.Reports;

namespace Zenlaria.App.Components.Reports;

public class ReportHeader : ComponentBase
{
    [Parameter]
    public ReportDefinition Report { get; set; }

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
        StateHasChanged();
    }

    private RenderFragment RenderValue(object value) => builder =>
    {
        if (value == null)
        {
            builder.AddContent(0, "NULL");
            return;
        }

        builder.AddContent(0, value.ToString());
    };

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "report-header");
        builder.OpenElement(2, "ul");
        builder.AddAttribute(3, "class", "report-description");

        builder.OpenElement(4, "li");
        builder.OpenElement(5, "h5");
        builder.AddContent(6, Report.Title);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(7, "li");
        builder.OpenElement(8, "b");
        builder.AddContent(9, Report.CompanyName);
        builder.CloseElement();
        // A raw line break inside the company item, inserted as markup rather than text.
        builder.AddMarkupContent(10, "<br>");
        builder.CloseElement();

        // IsNullOrEmpty lets a whitespace-only name through, which still yields an item such as
        // "Region:  " followed by the blank.
        if (!string.IsNullOrEmpty(Report.RegionName))
        {
            builder.OpenElement(11, "li");
            builder.AddContent(12, $"Region: {Report.RegionName}");
            builder.CloseElement();
        }

        if (!string.IsNullOrEmpty(Report.DistrictName))
        {
            builder.OpenElement(13, "li");
            builder.AddContent(14, $"District: {Report.DistrictName}");
            builder.CloseElement();
        }

        if (!string.IsNullOrEmpty(Report.StoreName))
        {
            builder.OpenElement(15, "li");
            builder.AddContent(16, $"Store: {Report.StoreName}");
            builder.CloseElement();
        }

        if (!string.IsNullOrEmpty(Report.EmployeeName))
        {
            builder.OpenElement(17, "li");
            builder.AddContent(18, $"Employee: {Report.EmployeeName}");
            builder.CloseElement();
        }

        // The dates are shown exactly as the stored strings. No parsing or formatting is applied.
        if (!string.IsNullOrEmpty(Report.RptFilters.AsOfDate))
        {
            builder.OpenElement(19, "li");
            builder.AddContent(20, $"As Of: {Report.RptFilters.AsOfDate}");
            builder.CloseElement();
        }

        // A range is listed only when both ends are non-empty. Example: a begin value with an
        // empty end drops the whole "Created Between" item, and no half-range is shown.
        if (!string.IsNullOrEmpty(Report.RptFilters.CreatedDateBegin) && !string.IsNullOrEmpty(Report.RptFilters.CreatedDateEnd))
        {
            builder.OpenElement(21, "li");
            builder.AddContent(22, $"Created Between: {Report.RptFilters.CreatedDateBegin} and {Report.RptFilters.CreatedDateEnd}");
            builder.CloseElement();
        }

        // The same both-ends rule applies to the send-date range.
        if (!string.IsNullOrEmpty(Report.RptFilters.SendDateBegin) && !string.IsNullOrEmpty(Report.RptFilters.SendDateEnd))
        {
            builder.OpenElement(23, "li");
            builder.AddContent(24, $"Send Between: {Report.RptFilters.SendDateBegin} and {Report.RptFilters.SendDateEnd}");
            builder.CloseElement();
        }

        // The same both-ends rule applies to the EE range, which is labelled "EE" as it stands.
        if (!string.IsNullOrEmpty(Report.RptFilters.EeDateBegin) && !string.IsNullOrEmpty(Report.RptFilters.EeDateEnd))
        {
            builder.OpenElement(25, "li");
            builder.AddContent(26, $"EE Between: {Report.RptFilters.EeDateBegin} and {Report.RptFilters.EeDateEnd}");
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
    }
}
