/*
 * Renders a report definition's three footer strings into left, center and right sections inside a
 * report-footer container. Report must be set before the first render, because BuildRenderTree
 * reads it without a null check.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Zenlaria.Shared.Api.Models.Reports;

namespace Zenlaria.App.Components.Reports;

public class ReportFooter : ComponentBase
{
    [Parameter]
    public ReportDefinition Report { get; set; }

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
        builder.AddAttribute(1, "class", "report-footer");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "footer-section-left");
        // The footer strings are added as text content, so any markup in them shows as encoded
        // text rather than HTML.
        builder.AddContent(4, Report.FooterLeft);
        builder.CloseElement();

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "footer-section-center");
        builder.AddContent(7, Report.FooterCenter);
        builder.CloseElement();

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "footer-section-right");
        builder.AddContent(10, Report.FooterRight);
        builder.CloseElement();

        builder.CloseElement();
    }
}
