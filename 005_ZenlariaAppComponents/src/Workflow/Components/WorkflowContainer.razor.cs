/*
 * Blazor component that loads one workflow by its id and hosts it with its index, notes and
 * history panels. OnInitializedAsync fetches the workflow and its attachment points, starts the
 * workflow connection and wraps them in a WorkflowContext whose rebind and notes events feed back
 * into this component. An outstanding workflow also gets a service resource lock; the lock's
 * status, together with the finished state, decides whether the workflow is editable and whether
 * the user is sent away. Panel open states are read from and written to user preferences.
 * DisposeAsync releases the lock, detaches the context handlers and disposes the connection.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Telerik.FontIcons;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.Note;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.ServiceLock;
using Zenlaria.App.Components.Workflow.Components.Dialogs;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components;

public partial class WorkflowContainer : ComponentBase, IAsyncDisposable
{
    /// <summary>
    /// Filled only when the workflow loads, then handed to the WorkflowContext.
    /// </summary>
    private List<Shared.Api.Models.Workflow.WorkflowAttachmentPoint> workflowAttachmentPoints = new();
    private string HeaderText { get; set; } = string.Empty;
    /// <summary>
    /// Set only when GetWorkflow reports ExceptionType.WorkflowLocked, holding the localized
    /// message with the lock holder's user name.
    /// </summary>
    private string WfError { get; set; } = string.Empty;
    private ElementReference watchedElement;
    private Note.NoteListComp noteList;
    /// <summary>
    /// Stays null unless the workflow was outstanding at initialization; its status drives
    /// WorkflowIsEnabled and the expiry redirect.
    /// </summary>
    private ServiceResourceLock resourceLock = null;
    private bool isIndexOpen = true;
    private bool isNotesOpen = true;
    /// <summary>
    /// True for the whole of OnInitializedAsync so that IsBusy reports busy while loading.
    /// </summary>
    private bool isInitializing = false;
    private bool isAutoCompleting;
    private List<ComponentHeaderAction> HeaderActions { get; set; } = new();
        
    /* Parameters */
    [Parameter]
    public uint WorkflowId { get; set; }

    [Parameter] 
    public WorkflowNavigator WorkflowNavigator { get; set; }

    /* Services */
    [Inject]
    public NavigationManager NavigationManager { get; set; }

    [Inject]
    public IStringLocalizer<ResourceFiles.Lang> ZenlariaLocalizer { get; set; }

    [Inject]
    private IWorkflowProvider WorkflowProvider { get; set; }

    [Inject]
    private IWorkflowStepProvider WorkflowStepProvider { get; set; }

    [Inject]
    private ServiceResourceLocker ServiceResourceLocker { get; set; }

    [Inject]
    private IUserPreferenceProvider UserPreferenceProvider { get; set; }

    [Inject]
    private WorkflowConnection WorkflowConnection { get; set; }

    private IWorkflow? workflow;
    private WorkflowContext? workflowContext;

    private bool isHistoryOpen;

    /// <summary>
    /// A finished workflow gives false even with a lock; an outstanding one gives true only while
    /// the lock is Acquired or Refreshing; with no lock at all, it gives false.
    /// </summary>
    private bool WorkflowIsEnabled
    {
        get
        {
            if (workflow?.InstanceProperties?.WorkflowStatus.IsFinished ?? false)
                return false;

            if (resourceLock == null)
                return false;
            
            return resourceLock.Status == ServiceResourceLockStatus.Acquired || resourceLock.Status == ServiceResourceLockStatus.Refreshing;
        }
    }

    /// <summary>
    /// The handlers are removed from the context so that its events no longer reach this disposed
    /// component.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        if (resourceLock != null)
            await resourceLock.DisposeAsync();

        if (workflowContext != null)
        {
            workflowContext.OnRebindWorkflow -= OnRebindWorkflow;
            workflowContext.OnUpdateWorkflowNotes -= OnUpdateWorkflowNotes;
        }

        if (WorkflowConnection != null)
        {
            await WorkflowConnection.DisposeAsync();
        }
    }

    protected async override Task OnInitializedAsync()
    {
        isInitializing = true;

        await base.OnInitializedAsync();

        // For a query such as ?queueSource=X, the navigator's queue source changes only if X
        // parses to a WorkflowNavigatorQueueSource; otherwise it keeps its value.
        var queryParams = QueryHelpers.ParseQuery(NavigationManager.ToAbsoluteUri(NavigationManager.Uri).Query);

        if (queryParams.TryGetValue("queueSource", out var queueSourceStr))
        {
            if (Enum.TryParse(queueSourceStr, out WorkflowNavigatorQueueSource queueSource))
            {
                WorkflowNavigator.QueueSource = queueSource;
            }
        }
        
        var workflowResponse = await WorkflowProvider.GetWorkflow(WorkflowId);
            
        // If the response carries no workflow, setup is skipped and only the header action, the
        // preferences and the header run.
        if(workflowResponse?.Exceptiondetails?.ErrorType == ExceptionType.WorkflowLocked)
        {
            var username = workflowResponse.Exceptiondetails.Params.GetValueOrDefault("UserName");

            // A missing UserName parameter is shown as an empty string.
            WfError = $"{ZenlariaLocalizer["workflow_lock_error", username ?? string.Empty]}";
        }

        workflow = workflowResponse?.Workflow;

        if (workflow != null)
        {
            workflowAttachmentPoints = await WorkflowProvider.GetWorkflowAttachmentPoints(WorkflowId);

            // Started before the context is built, since the context is given this connection.
            await WorkflowConnection.Start(WorkflowId);

            workflowContext = new WorkflowContext(WorkflowProvider, WorkflowStepProvider, WorkflowConnection, workflowAttachmentPoints);
            workflowContext.OnRebindWorkflow += OnRebindWorkflow;
            workflowContext.OnUpdateWorkflowNotes += OnUpdateWorkflowNotes;

            if (workflow?.InstanceProperties?.WorkflowStatus.IsOutstanding ?? false)
            {
                // The lock is taken only for outstanding workflows and is given watchedElement for
                // refreshing.
                resourceLock = await ServiceResourceLocker.Acquire(ObjectMaster.Workflow, WorkflowId);
                resourceLock.StatusChanged += ResourceLock_StatusChanged;

                await resourceLock.RefreshOnMouse(watchedElement);
            }
        }

        HeaderActions.Add(new ComponentHeaderAction
        {
            Icon = "track-changes",
            Action = ShowHistory,
            Title =
                $"{ZenlariaLocalizer["workflow_activity_log"]} {ZenlariaLocalizer["workflow_activity_log_warning"]}"
        });

        // The index preference request starts before the notes one is awaited, so both lookups run
        // at the same time.
        var isOpenTask = SetInitialToggleFromPreference("workflow-index-state");

        isNotesOpen = await SetInitialToggleFromPreference("workflow-notes-state");
        isIndexOpen = await isOpenTask;

        // Runs last because the header reads WorkflowIsEnabled, which depends on the lock acquired
        // above.
        SetHeader();

        isInitializing = false;
    }

    private void SetHeader()
    {
        string header = ZenlariaLocalizer["workflow_common_title"];

        // The component title is added only when the controller has header text for the current
        // culture; the title comes from the first configuration entry matched to the controller's
        // type name.
        if (workflow?.Controller?.HeaderText.GetValue(System.Globalization.CultureInfo.CurrentCulture.Name) is string headerText)
        {
            var componentTitle = WorkflowConfiguration.GetComponentConfigurationInformation().Where(x => x.WorkflowComponent.FullName.GetHashCode() == workflow.Controller.GetType().FullName.GetHashCode()).Select(x => ZenlariaLocalizer[x.ComponentTitle]?.ToString() ?? string.Empty).FirstOrDefault();

            if (!string.IsNullOrWhiteSpace(componentTitle))
                header += $" ({componentTitle})";
        }

        // Any workflow that is finished or has no lock in Acquired or Refreshing state gets the
        // inactive suffix.
        if (!WorkflowIsEnabled)
            header += $" - {ZenlariaLocalizer["workflow_common_inactive_header"]}";

        HeaderText = header;
    }

    /// <summary>
    /// Reloads the workflow after an action closes. Ids below 1 or a missing workflow end here; a
    /// finished workflow navigates away; otherwise the fresh workflow is passed to the context's
    /// RebindWorkflow.
    /// </summary>
    private async Task OnActionClosed()
    {
        if (WorkflowId < 1)
            return;

        var response =  await WorkflowProvider.GetWorkflow(WorkflowId);

        if (response?.Workflow == null)
            return;

        if (response.Workflow.InstanceProperties?.WorkflowStatus.IsFinished ?? false)
            CloseWorkflow();
        else if (workflowContext != null)
            workflowContext.RebindWorkflow(response.Workflow);
    }

    /// <summary>
    /// Replaces the shown workflow with the one the context supplies and rerenders.
    /// </summary>
    private void OnRebindWorkflow(object? sender, Zenlaria.Lms.Api.Utility.EventArgs<IWorkflow> e)
    {
        workflow = e.Value;

        StateHasChanged();
    }

    private void ShowHistory()
    {
        isHistoryOpen = true;
    }

    /// <summary>
    /// An expired lock with a loaded workflow sends the user to the customer's return URL; any
    /// other status change only rerenders.
    /// </summary>
    private void ResourceLock_StatusChanged(object sender, EventArgs e)
    {
        if (resourceLock != null && resourceLock.Status == ServiceResourceLockStatus.Expired && workflow != null)
        {
            string returnUrl = WorkflowNavigator.GetWorkflowCloseReturnUrl(workflow.InstanceProperties.CustomerId);
            NavigationManager.NavigateTo(returnUrl);
        }
        else
        {
            // Raised from the lock's timer thread, so the render goes through the dispatcher.
            InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// The stored value is "open" or "closed", which SetInitialToggleFromPreference reads back on
    /// the next load.
    /// </summary>
    private void ToggleIndex()
    {
        isIndexOpen = !isIndexOpen;

        string preferenceValue = isIndexOpen ? "open" : "closed";

        UserPreferenceProvider.SetPreference("workflow-index-state", preferenceValue);
    }

    private void ToggleNotes()
    {
        isNotesOpen = !isNotesOpen;

        string preferenceValue = isNotesOpen ? "open" : "closed";

        UserPreferenceProvider.SetPreference("workflow-notes-state", preferenceValue);
    }

    private void CloseWorkflow()
    {
        string returnUrl = WorkflowNavigator.GetWorkflowCloseReturnUrl(workflow.InstanceProperties.CustomerId);
        NavigationManager.NavigateTo(returnUrl);
    }

    /// <summary>
    /// The notes list is refreshed only once its component reference has been captured.
    /// </summary>
    private void OnUpdateWorkflowNotes(object? sender, EventArgs args)
    {
        if (noteList != null)
            noteList.Refresh();
    }
        
    /// <summary>
    /// Busy while initializing or while the context reports processing.
    /// </summary>
    private bool IsBusy => isInitializing || (workflowContext?.IsProcessing ?? false);

    private FontIcon? IndexToggleIcon =>
        isIndexOpen
            ? Telerik.FontIcons.FontIcon.AngleDoubleLeft
            : Telerik.FontIcons.FontIcon.AngleDoubleRight;

    private FontIcon? NotesToggleIcon =>
        isNotesOpen
            ? Telerik.FontIcons.FontIcon.AngleDoubleRight
            : Telerik.FontIcons.FontIcon.AngleDoubleLeft;

    /// <summary>
    /// With notes closed this yields "workflow-container notes-closed".
    /// </summary>
    private string ContainerClass => $"workflow-container{(!isNotesOpen ? " notes-closed" : string.Empty)}";

    /// <summary>
    /// Every value other than "closed", in any letter case, gives true, and so does a missing
    /// preference, so panels open by default; "Closed" gives false.
    /// </summary>
    private async Task<bool> SetInitialToggleFromPreference(string preferenceName)
    {
        var pref = await UserPreferenceProvider.GetPreference(preferenceName);

        return pref?.Value?.ToLower() != "closed";
    }

    /// <summary>
    /// Stores the flag passed in by the child and rerenders so the markup reflects it.
    /// </summary>
    private void HandleToggleAutoCompleting(bool isAutoCompleting)
    {
        this.isAutoCompleting = isAutoCompleting;

        StateHasChanged();
    }
}
