/*
 * Shows the user's report types in a tab strip. Tab 0 holds a ReportTypeCard for each type, and
 * each later tab lists one type's reports as ReportCards sorted by name. The types load once from
 * UserProvider.GetUserReports during initialization. Tab position and SelectedTypeId are kept in
 * step by one mapping: tab index i above 0 stands for reportTypes[i - 1], and index 0 means no
 * type is selected. Incoming parameters, card clicks and user tab switches all pass through that
 * mapping.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.Linq;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Telerik.DataSource.Extensions;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.Reports;

public class ReportIndex : ComponentBase
{
    /// <summary>
    /// Held in the order the provider returns. That order fixes each type's tab position.
    /// </summary>
    private ReportType[] reportTypes;

    /// <summary>
    /// Backing field for the active tab. Writing it directly changes the tab without touching
    /// SelectedTypeId.
    /// </summary>
    private int activeTypeIndex;

    [Parameter]
    public uint? SelectedTypeId { get; set; }

    [Inject]
    private IUserProvider UserProvider { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Localizer { get; set; }

    /// <summary>
    /// Written by the tab strip's change callback, and updates SelectedTypeId to match. Example:
    /// value 2 sets SelectedTypeId to reportTypes[1].ReportTypeId. Value 0 clears it. If the types
    /// are not loaded, the id becomes null.
    /// </summary>
    private int ActiveTypeIndex
    {
        get => activeTypeIndex;
        set
        {
            activeTypeIndex = value;

            if (activeTypeIndex == 0)
            {
                SelectedTypeId = null;
            }
            else
            {
                SelectedTypeId = reportTypes?[activeTypeIndex - 1]?.ReportTypeId;
            }
        }
    }

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();

        // Blazor runs OnParametersSet only after this awaited load finishes, so the first
        // parameter pass can already look up SelectedTypeId among the loaded types.
        reportTypes = await UserProvider.GetUserReports();
    }

    /// <summary>
    /// Runs on every parameter update. It sets only the backing field, so a passed-in
    /// SelectedTypeId is translated into a tab index and never written back.
    /// </summary>
    protected override void OnParametersSet()
    {
        if (SelectedTypeId == null)
        {
            this.activeTypeIndex = 0;
        }
        else
        {
            UpdateTabIndex();
        }
    }

    /// <summary>
    /// Invoked by a ReportTypeCard click. Example: the id of reportTypes[2] makes activeTypeIndex
    /// 3, which moves the strip to that type's tab on the next render.
    /// </summary>
    private void OnTypeSelected(uint? typeId)
    {
        this.SelectedTypeId = typeId;
        UpdateTabIndex();
    }

    /// <summary>
    /// An id that matches no loaded type, or types that are not yet loaded, falls back to tab 0. In
    /// that case SelectedTypeId keeps the unmatched value.
    /// </summary>
    private void UpdateTabIndex()
    {
        var type = this.reportTypes?.FirstOrDefault(x => x.ReportTypeId == this.SelectedTypeId);
        if (type == null)
        {
            this.activeTypeIndex = 0;
            return;
        }

        // The +1 skips the categories tab at index 0.
        this.activeTypeIndex = reportTypes.IndexOf(type) + 1;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "component-title");
        builder.OpenElement(4, "label");
        builder.OpenElement(5, "a");
        builder.AddAttribute(6, "href", "#");
        builder.AddContent(7, Localizer["reports_header"].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "component-content-wrapper");
        builder.OpenComponent<LayoutView>(10);
        builder.AddComponentParameter(11, "Layout", typeof(ComponentBaseLayout));
        builder.AddAttribute(12, "ChildContent", (RenderFragment)(layoutBuilder =>
        {
            // The layout stays empty until the types have loaded, so the tab strip never sees a
            // null array.
            if (reportTypes == null)
            {
                return;
            }

            layoutBuilder.OpenComponent<TelerikTabStrip>(13);
            layoutBuilder.AddComponentParameter(14, "Class", "tabstrip");
            layoutBuilder.AddComponentParameter(15, "ActiveTabIndex", ActiveTypeIndex);
            // User tab switches go through the ActiveTypeIndex setter, so SelectedTypeId follows
            // the visible tab.
            layoutBuilder.AddComponentParameter(16, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, value => { ActiveTypeIndex = value; }));
            layoutBuilder.AddAttribute(17, "ChildContent", (RenderFragment)(tabStripBuilder =>
            {
                tabStripBuilder.OpenComponent<TabStripTab>(18);
                tabStripBuilder.AddComponentParameter(19, "Title", Localizer["report_categories"].Value);
                tabStripBuilder.AddAttribute(20, "ChildContent", (RenderFragment)(tabBuilder =>
                {
                    tabBuilder.OpenElement(21, "div");
                    tabBuilder.AddAttribute(22, "class", "component");
                    foreach (var type in reportTypes)
                    {
                        tabBuilder.OpenComponent<ReportTypeCard>(23);
                        tabBuilder.AddComponentParameter(24, "ReportType", type);
                        // Every card shares this component's OnTypeSelected handler and differs
                        // only in the ReportType it reports back.
                        tabBuilder.AddComponentParameter(25, "OnTypeSelected", EventCallback.Factory.Create<uint?>(this, OnTypeSelected));
                        tabBuilder.CloseComponent();
                    }
                    tabBuilder.CloseElement();
                }));
                tabStripBuilder.CloseComponent();

                // One tab is added per type, in array order, after the categories tab. The index
                // arithmetic in ActiveTypeIndex and UpdateTabIndex depends on this order.
                foreach (var reportType in reportTypes)
                {
                    tabStripBuilder.OpenComponent<TabStripTab>(26);
                    tabStripBuilder.AddComponentParameter(27, "Title", Localizer[reportType.Name ?? string.Empty].Value);
                    tabStripBuilder.AddAttribute(28, "ChildContent", (RenderFragment)(tabBuilder =>
                    {
                        tabBuilder.OpenElement(29, "div");
                        tabBuilder.AddAttribute(30, "class", "component");
                        // Reports are sorted by name for display only. The report array itself is
                        // left in its order.
                        foreach (var report in reportType.Reports.OrderBy(x => x.Name))
                        {
                            tabBuilder.OpenComponent<ReportCard>(31);
                            tabBuilder.AddComponentParameter(32, "Report", report);
                            tabBuilder.AddComponentParameter(33, "ReportType", reportType);
                            tabBuilder.CloseComponent();
                        }
                        tabBuilder.CloseElement();
                    }));
                    tabStripBuilder.CloseComponent();
                }
            }));
            layoutBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }
}
