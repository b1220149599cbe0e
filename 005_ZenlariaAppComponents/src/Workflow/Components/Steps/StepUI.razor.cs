/*
 * Code-behind for a Blazor workflow step component that keeps the step's collapsed flag in browser
 * sessionStorage, keyed by the step's WorkflowComponentId, so it survives re-renders and page
 * reloads within the session. OnInitializedAsync restores that flag or applies defaults from the
 * completion status, then subscribes to the step's PropertiesUpdated event; Dispose removes that
 * subscription. Each PropertiesUpdated may auto-collapse the step when its completion status
 * changes, and refreshes the workflow context. The component also saves free-text notes against
 * the workflow and prepares parameters plus a convention-resolved type for the step's header UI.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Workflow.Components.Dialogs;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Steps;

public partial class StepUI : IDisposable
{
    [Inject]
    private INoteProvider NoteProvider { get; set; } = null!;

    [Inject]
    private Microsoft.Extensions.Localization.IStringLocalizer<Zenlaria.App.Components.ResourceFiles.Lang> Lang { get; set; } = null!;

    [Parameter]
    public IWorkflowStep WorkflowStep { get; set; } = null!;

    [Parameter]
    public WorkflowContext WorkflowContext { get; set; } = null!;

    [Parameter]
    public string AnchorId { get; set; } = null!;

    [Parameter]
    public bool Enabled { get; set; } = true;

    [Parameter]
    public bool? IsComplete { get; set; } = null!;

    /// <summary>
    /// Falls back from AnchorId to "comp-" plus the step's component id; with neither set, each
    /// read produces a different Guid.
    /// </summary>
    private string InternalAnchorId => AnchorId ?? $"comp-{WorkflowStep?.WorkflowComponentId ?? Guid.NewGuid()}";

    private string Notes { get; set; } = string.Empty;

    private TelerikNotification NoteAddResult { get; set; } = new();

    private Dictionary<string, object> headerParameters = [];

    /// <summary>
    /// A non-null IsComplete parameter overrides the step's own status; with no step either, the
    /// result is false.
    /// </summary>
    private bool InternalIsComplete => IsComplete ?? WorkflowStep?.Status.IsComplete ?? false;

    private bool AreNotesSaveable => !string.IsNullOrWhiteSpace(Notes);

    private bool HistoryVisible { get; set; }

    private List<ComponentHeaderAction> HeaderActions { get; set; } = null!;

    /// <summary>
    /// Last completion status seen, so OnPropertiesUpdated reacts only to a change and not to every
    /// property update.
    /// </summary>
    private bool lastComplete;

    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    [Inject]
	private Microsoft.Extensions.Localization.IStringLocalizer<Zenlaria.App.Components.ResourceFiles.Lang> ZenlariaLocalizer { get; set; } = null!;

    [Inject]
    private Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; } = null!;

    /// <summary>
    /// Stays null when the step has no header or when the name built in OnInitializedAsync matches
    /// no type.
    /// </summary>
    private Type? headerUIType;

    public void ToggleCollapse(bool isCollapsed)
    {
        if (WorkflowStep != null)
        {
            WorkflowStep.IsCollapsed = isCollapsed;
            // Persist collapsed state
            SaveCollapsedState();
        }
    }

    /// <summary>
    /// Detaches the handler attached in OnInitializedAsync so the step no longer calls into this
    /// component after disposal.
    /// </summary>
    public void Dispose()
    {
        if (WorkflowStep != null)
        {
            WorkflowStep.PropertiesUpdated -= OnPropertiesUpdated;
        }
        
        GC.SuppressFinalize(this);
    }

    protected override async Task OnInitializedAsync()
    {
        HeaderActions = [
            new ComponentHeaderAction {
                Icon = "track-changes", 
                Action = OpenHistory, 
                Title = $"{ZenlariaLocalizer["workflow_step_activity_log"]} {ZenlariaLocalizer["workflow_activity_log_warning"]}"
            }
        ];

        // Seeded before subscribing so the first event compares against the state at load time.
        lastComplete = WorkflowStep.Status.IsComplete;

        WorkflowStep.PropertiesUpdated += OnPropertiesUpdated;

        // A stored value wins; only without one do defaults apply. Completed steps collapse when
        // CollapseCompletedOnOpen is set, incomplete steps always expand, and a completed step
        // without the flag keeps its current IsCollapsed.
        if (!await RestoreCollapsedState())
        {
            if (WorkflowStep.CollapseCompletedOnOpen)
            {
                if (WorkflowStep.Status.IsComplete)
                {
                    WorkflowStep.IsCollapsed = true;
                    // Persist collapsed state
                    SaveCollapsedState();
                }
            }

            if (!WorkflowStep.Status.IsComplete)
            {
                WorkflowStep.IsCollapsed = false;
                // Persist collapsed state
                SaveCollapsedState();
            }
        }

        if (WorkflowStep.WorkflowHeader != null)
        {
            // Without a context, the header's registration only writes to the console.
            Action<WorkflowComponentUIBase> HeaderRegisterAction = WorkflowContext == null ? 
                ui => Console.WriteLine($"No Workflow Context to register component: {ui}") : 
                WorkflowContext.RegisterComponent;

            headerParameters = new Dictionary<string, object>(){
                {"Component", WorkflowStep.WorkflowHeader},
                {"WorkflowEnabled", Enabled},
                {"WorkflowContext", WorkflowContext},
                {"RegisterAction", HeaderRegisterAction}
            };

            // Resolve concrete Header UI via convention: Zenlaria.App.Components.Workflow.Components.Headers.<SimpleName>UI
            var simpleName = WorkflowStep.WorkflowHeader.GetType().Name;
            var typeName = $"Zenlaria.App.Components.Workflow.Components.Headers.{simpleName}UI";
            // Without an assembly name, Type.GetType searches only the calling assembly and core
            // library and returns null on no match; a header of type TitleHeader maps to
            // "...Headers.TitleHeaderUI".
            headerUIType = Type.GetType(typeName);
        }

        await base.OnInitializedAsync();
    }

    protected override void OnAfterRender(bool firstRender)
    {
        // Re-reads sessionStorage after every render but the first; the task is not awaited.
        if (!firstRender) 
        { 
            RestoreCollapsedState();
        }
    }

    private void OnPropertiesUpdated(object? sender, EventArgs args)
    {
        if(sender != null)
        {
            var workflowStep = (IWorkflowStep)sender;

            // For example false to true collapses the step if AutoCollapseOnCompletion is set;
            // true to false only records the new value, since CollapseStep acts only on completed
            // steps.
            if (this.lastComplete != workflowStep.Status.IsComplete)
            {
                lastComplete = workflowStep.Status.IsComplete;
                CollapseStep(sender, args);
            }

            // Runs on every update, whether or not the completion status changed.
            if (WorkflowContext != null)
            {
                WorkflowContext.RefreshWorkflow();
            }
        }
    }

    private async Task AddStepNote()
    {
        // Without instance properties or a WorkflowId, nothing is saved and no notification is
        // shown.
        if (WorkflowStep?.InstanceProperties != null)
        {
            if (WorkflowStep.InstanceProperties.WorkflowId != null)
            {
                var note = new Zenlaria.App.Components.Models.Note
                {
                    Content = Notes,
                    ObjectMaster = ObjectMaster.Workflow,
                    RecordId = WorkflowStep.InstanceProperties.WorkflowId.Value,
                    Title = WorkflowStep.HeaderText.GetValue(System.Globalization.CultureInfo.CurrentCulture.Name) ?? ""
                };
                await NoteProvider.AddNote(note);
                // Cleared only after AddNote returns, so a failing call leaves the typed text in
                // place.
                Notes = string.Empty;
                WorkflowContext?.UpdateWorkflowNotes();
                NoteAddResult.Show(new NotificationModel
                {
                    Text = ZenlariaLocalizer["workflow_note_saved"],
                    ThemeColor = "success"
                });
            }
        }
    }

    private void OpenHistory()
    {
        HistoryVisible = true;
    }

    /// <summary>
    /// Checks flags on the sender but collapses this component's own WorkflowStep; StateHasChanged
    /// is needed because the change comes from an event, not a Blazor UI callback.
    /// </summary>
    private void CollapseStep(object? sender, EventArgs args)
    {
        if (sender != null)
        {
            var workflowStep = (IWorkflowStep)sender;

            if (workflowStep.AutoCollapseOnCompletion == true)
            {
                if(workflowStep.Status.IsComplete)
                {
                    if(WorkflowStep != null)
                    {
                        WorkflowStep.IsCollapsed = true;
                        // Persist collapsed state
                        SaveCollapsedState();
                        StateHasChanged();
                    }
                }
            }
        }
    }

    private async void SaveCollapsedState()
    {
        if(WorkflowStep != null)
        {
            var sessionStorageKey = $"WorkflowStep_{WorkflowStep.WorkflowComponentId}_IsCollapsed";
            // The value is bool.ToString() output, "True" or "False", which bool.TryParse in
            // RestoreCollapsedState reads back.
            await JSRuntime.InvokeVoidAsync("sessionStorage.setItem", sessionStorageKey, WorkflowStep.IsCollapsed.ToString());
        }

        Console.WriteLine("Save Collapsed State");
    }

    private async Task<bool> RestoreCollapsedState()
    {
        if(WorkflowStep != null)
        {
            var sessionStorageKey = $"WorkflowStep_{WorkflowStep.WorkflowComponentId}_IsCollapsed";
            var isCollapsedString = await JSRuntime.InvokeAsync<string>("sessionStorage.getItem", sessionStorageKey);
            // A missing key gives null and unparsable text fails TryParse; both return false so
            // callers apply defaults.
            if (!string.IsNullOrEmpty(isCollapsedString) && bool.TryParse(isCollapsedString, out var collapsed))
            {
                WorkflowStep.IsCollapsed = collapsed;
                return true;
            }
        }

        Console.WriteLine("Restore Collapsed State");
        return false;
    }
}
