using Microsoft.AspNetCore.Components;
using Telerik.FontIcons;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components;

/// <summary>
/// Renders an entry of the workflow index and its child entries.
/// </summary>
public partial class WorkflowIndexListItem : ComponentBase, IDisposable
{
    private IWorkflowIndexItem? previousWorkflowIndexItem;
    private bool disposedValue;

    /// <summary>
    /// The workflow index item.
    /// </summary>
    [Parameter] public IWorkflowIndexItem? Value { get; set; }

    /// <summary>
    /// Whether the display name is to be rendered.
    /// </summary>
    [Parameter] public bool ShowText { get; set; } = true;

    /// <summary>
    /// Dispose.
    /// </summary>
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    /// <inheritdoc />
    protected override void OnParametersSet()
    {
        // Reference equality: a new item instance swaps subscriptions, while the same instance
        // keeps its single handler and avoids duplicate re-renders.
        if (previousWorkflowIndexItem == Value) return;
        if (previousWorkflowIndexItem is not null)
        {
            previousWorkflowIndexItem.StatusChanged -= OnStatusChanged;
        }

        // Value is required; a null Value throws here on the first parameter set.
        Value!.StatusChanged += OnStatusChanged;
        previousWorkflowIndexItem = Value;
        base.OnParametersSet();
    }
    /// <summary>
    /// Dispose.
    /// </summary>
    /// <param name="disposing">Should dispose?</param>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                if (Value is not null)
                {
                    // Unsubscribing stops a disposed component from being asked to re-render when
                    // the item raises StatusChanged later.
                    Value.StatusChanged -= OnStatusChanged;
                }
            }

            disposedValue = true;
        }
    }

    private void OnStatusChanged(object? sender, EventArgs e)
    {
        // StatusChanged may be raised outside the renderer's context, so the render goes through
        // the dispatcher.
        InvokeAsync(StateHasChanged);
    }

    private FontIcon? GetIconName(WorkflowStepStatus? status)
    {
        if (status is null) return FontIcon.CheckboxIndeterminate;
        if (status.Value.IsComplete) return FontIcon.CheckboxChecked;
        if (status.Value.IsSkipped) return FontIcon.CheckboxIndeterminate;
        return FontIcon.Checkbox;
    }
}
