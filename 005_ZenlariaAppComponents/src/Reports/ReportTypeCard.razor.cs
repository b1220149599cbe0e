/*
 * Renders a report type as a Telerik card wrapped in an anchor that points at
 * reports/{ReportTypeId}. A plain click does not navigate: the browser default is prevented, and
 * OnTypeSelected is raised with the type id instead so the parent can react, as ReportIndex does
 * by switching to that type's tab. Nothing renders when ReportType is null. The card shows the
 * localized type name as its title and the localized description as its body.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.Reports;

public class ReportTypeCard : ComponentBase
{
    [Parameter]
    public ReportType? ReportType { get; set; }

    [Parameter]
    public EventCallback<uint?> OnTypeSelected { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Localizer { get; set; }

    /// <summary>
    /// The bool result is never read. The method is wrapped as a Func&lt;Task&gt; below, so the
    /// event callback only awaits its completion.
    /// </summary>
    private async Task<bool> OnReportTypeClicked()
    {
        await OnTypeSelected.InvokeAsync(ReportType?.ReportTypeId);
        return false;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (ReportType == null)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "reportCardOuter");
        builder.OpenElement(2, "a");
        // Example: type 13 gives href "reports/13". The link keeps a real target even though a
        // normal click does not follow it.
        builder.AddAttribute(3, "href", "reports/" + ReportType.ReportTypeId.ToString());
        // A Func<Task> wrapper lets the handler ignore the MouseEventArgs and still be awaited by
        // the event system.
        builder.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(OnReportTypeClicked)));
        // Without this, the browser would follow the href as well as raising the callback, and so
        // leave the current view.
        builder.AddEventPreventDefaultAttribute(5, "onclick", true);
        builder.OpenComponent<TelerikCard>(6);
        builder.AddComponentParameter(7, "Width", "300px");
        builder.AddComponentParameter(8, "Class", "component reportCard");
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<CardHeader>(10);
            cardBuilder.AddComponentParameter(11, "Class", "k-hbox component-title");
            cardBuilder.AddAttribute(12, "ChildContent", (RenderFragment)(headerBuilder =>
            {
                headerBuilder.OpenComponent<CardTitle>(13);
                headerBuilder.AddAttribute(14, "ChildContent", (RenderFragment)(titleBuilder =>
                {
                    // The name is the localizer key, and a null name looks up the empty key.
                    titleBuilder.AddContent(15, Localizer[ReportType.Name ?? string.Empty].Value);
                }));
                headerBuilder.CloseComponent();
            }));
            cardBuilder.CloseComponent();

            cardBuilder.OpenComponent<CardSeparator>(16);
            cardBuilder.CloseComponent();

            cardBuilder.OpenComponent<CardBody>(17);
            cardBuilder.AddAttribute(18, "ChildContent", (RenderFragment)(bodyBuilder =>
            {
                // The description is the localizer key, and a null description falls back to the
                // empty key.
                bodyBuilder.AddContent(19, Localizer[ReportType?.Description ?? string.Empty].Value);
            }));
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
    }
}
