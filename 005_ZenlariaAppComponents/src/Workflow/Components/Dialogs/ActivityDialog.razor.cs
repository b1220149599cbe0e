/*
 * Shows a paged grid of activity entries for one workflow, optionally narrowed to a single
 * component, inside a dialog whose visibility is two-way bound. Refresh fetches the entries
 * through the injected provider. It runs whenever parameters are set while the dialog is visible,
 * and when the dialog switches to visible. As cells render, each entry's UTC timestamp is
 * converted to local time.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.Shared.Workflow.Models;
using Telerik.Blazor.Components.Common.Grid;

namespace Zenlaria.App.Components.Workflow.Components.Dialogs;
public partial class ActivityDialog : ComponentBase
{
    [Parameter] public string ComponentName { get; set; } = "Workflow";
    [Parameter] public uint? WorkflowId { get; set; }
    [Parameter] public Guid? ComponentId { get; set; }

    [Parameter] public bool Visible { get; set; } = false;
    [Parameter] public EventCallback<bool> VisibleChanged { get; set; }

    [Inject] private IWorkflowProvider WorkflowProvider { get; set; }

    WorkflowActivity[] Activity = new List<WorkflowActivity>().ToArray();
    int PageSize = 10;
    int CurrentPage = 1;
    private List<int?> PageSizes = new() { 5, 10, 25, 100, 250, null };

    public async Task Refresh() {
        // Without a workflow id there is nothing to query, so the grid keeps whatever rows it
        // already had.
        if (WorkflowId is null) {
            return;
        }
        var activities = await WorkflowProvider.GetWorkflowActivity(WorkflowId.Value, ComponentId);
        Activity = activities;
        StateHasChanged();
    }

    public void OnCellRenderUTCDateHandler(GridCellRenderEventArgs args) {
        if (args.Item is WorkflowActivity obj) {
            // ConvertTimeFromUtc rejects Local-kind values and returns a Local-kind result, so
            // this guard stops the same item from being shifted a second time when it re-renders.
            if (obj.EventDateUTC.Kind == DateTimeKind.Local) { return; }
            obj.EventDateUTC = TimeZoneInfo.ConvertTimeFromUtc(obj.EventDateUTC, TimeZoneInfo.Local);
        }
    }

    protected override async Task OnParametersSetAsync() {
        await base.OnParametersSetAsync();

        if (Visible) {
            await Refresh();
        }
    }

    private async Task OnChangeVisible(bool newVisible) {
        // Repeating the current value is ignored, so no reload happens and no callback fires.
        if (Visible == newVisible) {
            return;
        }

        // Rows are loaded before the parent is told the dialog is open, so it opens with current
        // data.
        if (newVisible) {
            await Refresh();
        }

        Visible = newVisible;
        await VisibleChanged.InvokeAsync(newVisible);
    }
}
