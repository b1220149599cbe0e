using System.Collections.ObjectModel;
using Microsoft.AspNetCore.Components;
using Telerik.FontIcons;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components;

/// <summary>
/// Renders a table of contents/index list for the workflow components.
/// </summary>
public partial class WorkflowIndex : ComponentBase
{
    private WorkflowContext? previousWorkflowContext;

    /// <summary>
    /// The current workflow instance.
    /// </summary>
    [Parameter] public IWorkflow? Instance { get; set; }
    /// <summary>
    /// A reference to the workflow context.
    /// </summary>
    [Parameter] public WorkflowContext? WorkflowContext { get; set; }
    /// <summary>
    /// Whether the provided name is to be rendered.
    /// </summary>
    [Parameter] public bool ShowText { get; set; } = true;

    /// <summary>
    /// Assumes WorkflowContext is set before the first render; with a null context this throws on
    /// render even though OnParametersSet tolerates null.
    /// </summary>
    private ObservableCollection<IWorkflowIndexItem> IndexItems => WorkflowContext!.IndexItems;

    /// <inheritdoc />
    protected override void OnParametersSet()
    {
        base.OnParametersSet();
        if (WorkflowContext is null) return;
        // Reference equality: only a different context instance updates the stored one, so
        // re-rendering with the same context does nothing here.
        if (previousWorkflowContext == WorkflowContext) return;
        previousWorkflowContext = WorkflowContext;
    }

    private FontIcon? GetIconName(WorkflowStepStatus? status)
    {
        // A component that is not an IWorkflowStep has a null Status and shows the
        // indeterminate icon.
        if (status is null) return FontIcon.CheckboxIndeterminate;
        // IsComplete is checked before IsSkipped, so a status with both flags set shows the
        // checked icon.
        if (status.Value.IsComplete) return FontIcon.CheckboxChecked;
        if (status.Value.IsSkipped) return FontIcon.Checkbox;
        return FontIcon.Checkbox;
    }
}

/// <summary>
/// An item for the workflow index component.
/// </summary>
public class WorkflowIndexItem : IDisposable, IWorkflowIndexItem
{
    private readonly IWorkflowComponent component;
    private bool disposedValue;

    /// <inheritdoc />
    public WorkflowIndexItem(IWorkflowComponent component, string anchorId, WorkflowIndexItem[] childItems)
    {
        AnchorId = anchorId;
        this.component = component;
        // Array covariance lets the WorkflowIndexItem[] be stored as IWorkflowIndexItem[] without
        // copying; the same array instance is shared.
        this.ChildItems = childItems;
        // This subscription keeps the item reachable from the component until Dispose unsubscribes
        // it.
        this.component.PropertiesUpdated += OnPropertiesUpdated;
    }

    /// <inheritdoc />
    public WorkflowIndexItem(IWorkflowComponent component, string anchorId)
    {
        // Overloads without childItems leave ChildItems null, which the list item treats as having
        // no children.
        AnchorId = anchorId;
        this.component = component;
        this.component.PropertiesUpdated += OnPropertiesUpdated;
    }

    /// <inheritdoc />
    public WorkflowIndexItem(IWorkflowComponent component)
    {
        this.component = component;
        // Derived anchor, e.g. a WorkflowComponentId of 42 gives "comp-42"; it must match the
        // element id the page scrolls to.
        AnchorId = $"comp-{component.WorkflowComponentId}";
        this.component.PropertiesUpdated += OnPropertiesUpdated;
    }

    /// <inheritdoc />
    public event EventHandler? StatusChanged;

    /// <inheritdoc />
    public List<MultiLingualValue> DisplayName => component.HeaderText;
    /// <inheritdoc />
    public string AnchorId { get; set; }
    /// <inheritdoc />
    public WorkflowStepStatus? Status => component is IWorkflowStep step ? step.Status : null;
    /// <inheritdoc />
    public IWorkflowIndexItem[]? ChildItems { get; set; }
    /// <inheritdoc />
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    /// <inheritdoc />
    protected virtual void Dispose(bool disposing)
    {
        // The guard makes repeated Dispose calls harmless and unsubscribes only once.
        if (!disposedValue)
        {
            if (disposing)
            {
                component.PropertiesUpdated -= OnPropertiesUpdated;
            }

            disposedValue = true;
        }
    }

    private void OnPropertiesUpdated(object? sender, EventArgs e)
    {
        // Any property update on the component is forwarded as a status change, passing the
        // component's sender rather than this item.
        StatusChanged?.Invoke(sender, e);
    }
}
