/*
 * Shared state for a workflow page. It holds the workflow and step providers, the hub connection
 * and the attachment points, and relays rebind, refresh, finish and notes-update requests as
 * events to whoever subscribed. It also tracks the registered UI components and the index items
 * they supply. RegisterComponent appends a component's items right away, while ProduceIndexItems
 * clears the collection and rebuilds it from every registered component in registration order.
 */
using System.Collections.ObjectModel;
using Telerik.DataSource.Extensions;
using Zenlaria.App.Components.Workflow.Components;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.App.Components.Providers;

namespace Zenlaria.App.Components.Workflow;

public class WorkflowContext
{
    public WorkflowContext(
        IWorkflowProvider workflowProvider,
        IWorkflowStepProvider workflowStepProvider,
        WorkflowConnection workflowConnection,
        List<WorkflowAttachmentPoint> attachmentPoints)
    {
        WorkflowProvider = workflowProvider;
        WorkflowStepProvider = workflowStepProvider;
        WorkflowConnection = workflowConnection;
        AttachmentPoints = attachmentPoints;
    }

    /// <summary>
    /// Observable, so bound UI is notified of each clear and add made by the methods below.
    /// </summary>
    public ObservableCollection<IWorkflowIndexItem> IndexItems { get; set; } = new();

    private List<WorkflowComponentUIBase> WorkflowUIComponents { get; } = new();

    public bool IsProcessing { get; set; } = false;

    public IWorkflowProvider WorkflowProvider { get; init; }
    public IWorkflowStepProvider WorkflowStepProvider { get; init; }
    public WorkflowConnection WorkflowConnection { get; init; }
    public List<WorkflowAttachmentPoint> AttachmentPoints { get; }

    public event EventHandler<EventArgs<IWorkflow>> OnRebindWorkflow;
    public event EventHandler OnRefreshWorkflow;
    public event EventHandler<EventArgs<FinishWorkflowResult>> OnFinishWorkflow;

    public event EventHandler<EventArgs<bool>> OnUpdateWorkflowNotes;

    /// <summary>
    /// Each of these raisers does nothing when no handler is subscribed.
    /// </summary>
    public void RebindWorkflow(IWorkflow workflow)
    {
        OnRebindWorkflow?.Invoke(this, new EventArgs<IWorkflow>(workflow));
    }

    public void RefreshWorkflow()
    {
        OnRefreshWorkflow?.Invoke(this, new EventArgs());
    }

    public void FinishWorkflow(FinishWorkflowResult result)
    {
        OnFinishWorkflow?.Invoke(this, new EventArgs<FinishWorkflowResult>(result));
    }

    public void UpdateWorkflowNotes()
    {
        // The notes event always carries true.
        OnUpdateWorkflowNotes?.Invoke(this, new EventArgs<bool>(true));
    }

    public void RegisterComponent(WorkflowComponentUIBase component)
    {
        // Components are only added here, never removed, so each later rebuild includes every
        // component registered so far.
        WorkflowUIComponents.Add(component);
        this.IndexItems.AddRange(component.ProvideIndexItems());
    }

    public void ProduceIndexItems()
    {
        Console.WriteLine("Produce Index Items");
        // Clearing first prevents the items already added by RegisterComponent from appearing
        // twice.
        IndexItems.Clear();
        foreach (WorkflowComponentUIBase uiComponent in WorkflowUIComponents)
        {
            IndexItems.AddRange(uiComponent.ProvideIndexItems());
        }

        Console.WriteLine($"Produce Index Items  End {IndexItems.Count} items");
    }
}
