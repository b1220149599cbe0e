/*
 * Renders one workflow queue entry as a card with a coloured icon panel, a header, a details list,
 * action buttons and a footer. The header holds the definition name, a customer link, the status
 * and a chunked step progress bar. On first initialization, and whenever the WorkflowId parameter
 * changes, Reset loads the current user to decide whether actions are hidden. It also derives step
 * counts from the queue detail entries and asks the lock provider whether the workflow can be
 * opened. BuildRenderTree then reads those fields. Button clicks are passed to the parent through
 * EventCallback parameters, and the details list is delegated to WorkflowQueueItemDetails.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Queue;

/// <summary>
/// Displays a single workflow queue item component with its basic state and workflow actions.
/// </summary>
public class WorkflowQueueItemComponent : ComponentBase
{
    /// <summary>
    /// Blazor CSS isolation attribute; it is added by name alone to every element so this
    /// component's scoped stylesheet selectors match them.
    /// </summary>
    private const string CssScope = "b-b05dk3y1dj";

    /// <summary>
    /// Defaults to an empty item, so the computed properties below can be read when a parent never
    /// supplies one.
    /// </summary>
    [Parameter] public WorkflowQueueItem WorkflowQueueItem { get; set; } = new();

    /// <summary>
    /// OpenWorkflowUrl calls this on every render without a null check, so a parent must supply it.
    /// </summary>
    [Parameter] public WorkflowNavigator WorkflowNavigator { get; set; }

    [Parameter, EditorRequired] public WorkflowNavigatorQueueSource QueueSource { get; set; }

    [Parameter] public EventCallback<WorkflowQueueItem> OnOpenAppointmentClicked { get; set; }

    [Parameter, EditorRequired]
    public uint UserId { get; set; }

    [Parameter] public EventCallback<WorkflowQueueItem> SlotsAssignmentRequested { get; set; }

    [Inject]
    private IUserService UserService { get; set; }

    private User CurrentUser { get; set; }

    private bool IsUnlocked { get; set; } = false;
    
    /// <summary>
    /// Recomputed on each access; a null QueueDetail yields an empty array, header keys are dropped
    /// and the rest sorted by SortOrder.
    /// </summary>
    private WorkflowQueueDetail[] ItemDetails => (WorkflowQueueItem.QueueDetail ?? Enumerable.Empty<WorkflowQueueDetail>()).Where(x =>
            !WorkflowDetailItems.QueueHeaderDetailItems.Contains(x.Key))
        .OrderBy(x => x.SortOrder)
        .ToArray();

    private string OpenButtonLockedText => $"{Lang["workflow_queue_locked_by"]} {WorkflowQueueItem.LockedByUser}";

    private string OpenButtonNotLockedText => Lang["generic_open_label"];

    /// <summary>
    /// Text depends only on CanOpen, while the link's enabled state and icon follow IsUnlocked, so
    /// the two can disagree.
    /// </summary>
    private string OpenButtonText => WorkflowQueueItem.CanOpen ? OpenButtonNotLockedText : OpenButtonLockedText;

    /// <summary>
    /// Relative path, resolved by the browser against the app's base address.
    /// </summary>
    private string CustomerUrl => "customernew/" + WorkflowQueueItem.CustomerId;

    private string OpenWorkflowUrl => WorkflowNavigator.GetOpenWorkflowUrl(WorkflowQueueItem.CustomerId,
        WorkflowQueueItem.WorkflowId, QueueSource);

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    [Inject]
    private NavigationManager NavigationManager { get; set; }

    [Inject]
    private Providers.IServiceLockProvider ServiceLockProvider { get; set; }

    /// <summary>
    /// Falls back to creation time when the item was never updated.
    /// </summary>
    private DateTime LastUpdatedDate => WorkflowQueueItem.LastUpdatedUTC ?? WorkflowQueueItem.CreatedUTC;
    
    /// <summary>
    /// Falls back to the creator's numeric id as text when no updater name is present.
    /// </summary>
    private string LastUpdatedUsername => WorkflowQueueItem.LastUpdatedByUserName ?? WorkflowQueueItem.CreatedByUserId.ToString();

    /// <summary>
    /// Subtraction ignores DateTime.Kind, so CreatedUTC must hold a UTC value; the int cast
    /// truncates, so 47.9 hours shows as 47.
    /// </summary>
    private int HoursSinceCreated => (int)(DateTime.UtcNow - WorkflowQueueItem.CreatedUTC).TotalHours;
    
    private bool HideActions { get; set; } = false;
    
    /// <summary>
    /// WorkflowId of the item last loaded by Reset; compared on each parameter update to skip
    /// repeated lookups.
    /// </summary>
    private uint currentQueueItemId = 0;
    
    protected override async Task OnInitializedAsync()
    {
        // Blazor calls OnParametersSetAsync right after this; recording the id afterwards makes
        // that first call see no change and not run Reset twice.
        await Reset();
        currentQueueItemId = WorkflowQueueItem.WorkflowId;
        await base.OnInitializedAsync();
    }

    protected override async Task OnParametersSetAsync()
    {
        // Only a new WorkflowId triggers Reset, so changed status, details or lock state on the
        // same workflow keep the earlier progress and lock values.
        if (WorkflowQueueItem.WorkflowId != currentQueueItemId)
        {
            await Reset();
            currentQueueItemId = WorkflowQueueItem.WorkflowId;
        }
        await base.OnParametersSetAsync();
    }

    /// <summary>
    /// Any render that happens while these awaits are pending shows IsUnlocked as false, so the
    /// open link appears disabled with a lock icon until the lock lookup returns.
    /// </summary>
    private async Task Reset()
    {
        await SetActionVisibility();
        SetProgressBarInfo();
        var serviceLock = await ServiceLockProvider.GetLockInfo(WorkflowQueueItem.WorkflowId,
            ObjectMaster.Workflow);
        // Open when nobody holds the lock or the current user is allowed to take it over.
        IsUnlocked = !serviceLock.LockAquired || serviceLock.UserCanTakeLock;
    }

    protected async Task OpenAppointmentClicked()
    {
        await OnOpenAppointmentClicked.InvokeAsync(WorkflowQueueItem);
    }
    
    /// <summary>
    /// Reset awaits this, so HideActions is set before Reset completes; any exception from the user
    /// lookup reaches the caller.
    /// </summary>
    private async Task SetActionVisibility()
    {
        CurrentUser = await UserService.GetUser();
        // Exact, case-sensitive match against either of the two group names; a user in neither
        // sees the actions section hidden.
        var hasWorkflowUserGroup = CurrentUser.Groups.Any(x => x.Name == "view_edit_individual_worflows" || x.Name == "workflow_queue_edit_workflow");
        HideActions = !hasWorkflowUserGroup;
    }

    /// <summary>
    /// Newline-separated list of incomplete step names, shown as the progress span's title.
    /// </summary>
    private string remainingWorkflowSteps = string.Empty;
    

    private void SetProgressBarInfo()
    {
        // With no details the bar falls back to one step with none incomplete.
        if (WorkflowQueueItem is null || WorkflowQueueItem.QueueDetail is null)
        {
            totalNumberSteps = 1;
            totalStepsIncomplete = 0;
            remainingWorkflowSteps = string.Empty;
            return;
        }
        
        // Keys match exactly; if a key appears more than once only the first entry is used.
        var totalSteps = WorkflowQueueItem.QueueDetail.Where(d => d.Key.Equals("Total Steps"))
            .FirstOrDefault();
        // A missing total also defaults to 1, so the progress bar still renders with one chunk.
        if (totalSteps is null || totalSteps.DecimalValue is null || !totalSteps.DecimalValue.HasValue)
        {
            totalNumberSteps = 1;
        }
        else
        {
            // The decimal cast truncates toward zero, so 4.7 becomes 4.
            totalNumberSteps = (int)totalSteps.DecimalValue.Value;
        }

        var totalStepsIncom = WorkflowQueueItem.QueueDetail.Where(d => d.Key.Equals("Total Steps Incomplete"))
            .FirstOrDefault();
        if (totalStepsIncom is null || !totalStepsIncom.DecimalValue.HasValue)
        {
            totalStepsIncomplete = 0;
        }
        else
        {
            totalStepsIncomplete = (int)totalStepsIncom.DecimalValue.Value;
        }

        // Example: total 5 and incomplete 2 give 3 completed, drawn as 3 of 5 chunks.
        totalNumberStepsCompleted = totalNumberSteps - totalStepsIncomplete;

        var remainingSteps = WorkflowQueueItem.QueueDetail.Where(d => d.Key.Equals("Steps Incomplete"))
            .FirstOrDefault();
        if (remainingSteps is null || string.IsNullOrWhiteSpace(remainingSteps.StringValue))
        {
            remainingWorkflowSteps = string.Empty;
        }
        else
        {
            // Splits on commas without trimming, so "A, B" becomes "A" and " B" on separate lines.
            remainingWorkflowSteps = string.Join("\n", remainingSteps.StringValue.Split(","));
        }
        // Writes to the console on every Reset.
        Console.WriteLine($"Id: {WorkflowQueueItem.WorkflowId}, Total Number Steps: {totalNumberSteps} Total Incomplete: {totalStepsIncomplete} Number Completed {totalNumberStepsCompleted}");
    }
    
    /// <summary>
    /// These counters are set by SetProgressBarInfo and read only during rendering.
    /// </summary>
    private int totalNumberSteps = 0;
    private int totalStepsIncomplete = 0;
    private int totalNumberStepsCompleted = 0;

    private async Task OpenAssignments()
    {
        await SlotsAssignmentRequested.InvokeAsync(WorkflowQueueItem);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals that Blazor uses to diff frames by source position;
        // new elements need their own unused numbers rather than renumbering existing ones.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "workflow-queue-item");
        builder.AddAttribute(2, CssScope);

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "workflow-queue-item-panel-section");
        // BackgroundColor is inserted into the style value as is.
        builder.AddAttribute(5, "style", $"background-color: {WorkflowQueueItem.BackgroundColor};");
        builder.AddAttribute(6, CssScope);
        // The icon component is emitted only when the item has an icon value.
        if (WorkflowQueueItem.WorkflowIcon.HasValue)
        {
            builder.OpenComponent<TelerikFontIcon>(7);
            builder.AddComponentParameter(8, "Icon", WorkflowQueueItem.WorkflowIcon);
            builder.CloseComponent();
        }
        builder.CloseElement();
        builder.AddMarkupContent(9, "\n");

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "workflow-queue-item-main-section");
        builder.AddAttribute(12, CssScope);

        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "class", "workflow-queue-item-header");
        builder.AddAttribute(15, CssScope);

        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "header-left");
        builder.AddAttribute(18, CssScope);
        builder.OpenElement(19, "span");
        builder.AddAttribute(20, "class", "workflow-definition-name");
        builder.AddAttribute(21, CssScope);
        builder.AddContent(22, WorkflowQueueItem.WorkflowDefinitionName);
        builder.CloseElement();
        builder.AddMarkupContent(23, "\n");
        builder.OpenElement(24, "a");
        builder.AddAttribute(25, "href", CustomerUrl);
        builder.AddAttribute(26, CssScope);
        builder.AddContent(27, WorkflowQueueItem.CustomerName);
        builder.AddContent(28, " ");
        builder.OpenComponent<TelerikFontIcon>(29);
        builder.AddComponentParameter(30, "Icon", (FontIcon?)FontIcon.HyperlinkOpenSm);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(31, "\n");

        builder.OpenElement(32, "div");
        builder.AddAttribute(33, "class", "header-right");
        builder.AddAttribute(34, CssScope);
        builder.OpenElement(35, "span");
        builder.AddAttribute(36, "class", "header-status");
        builder.AddAttribute(37, CssScope);
        builder.OpenComponent<TelerikFontIcon>(38);
        builder.AddComponentParameter(39, "Icon", (FontIcon?)FontIcon.Clock);
        builder.CloseComponent();
        builder.AddContent(40, " ");
        // Status is dereferenced directly, so it must not be null.
        builder.AddContent(41, WorkflowQueueItem.Status.DisplayName);
        builder.CloseElement();
        // Since the fallback total is 1, the bar is hidden only when the detail supplies zero or a
        // negative total.
        if (totalNumberSteps > 0)
        {
            // Built per WorkflowId so each card gives its tooltip and progress span distinct
            // values; the span's title carries the remaining-steps text.
            var stepsSelector = $".workflow-queue-item-steps-{WorkflowQueueItem.WorkflowId}";
            builder.OpenElement(42, "div");
            builder.AddAttribute(43, "class", "header-progress-bar");
            builder.AddAttribute(44, CssScope);
            builder.OpenComponent<TelerikTooltip>(45);
            builder.AddComponentParameter(46, "TargetSelector", stepsSelector);
            builder.AddComponentParameter(47, "ShowOn", TooltipShowEvent.Hover);
            builder.AddComponentParameter(48, "Position", TooltipPosition.Top);
            builder.CloseComponent();
            builder.AddMarkupContent(49, "\n");
            builder.OpenElement(50, "span");
            builder.AddAttribute(51, "id", stepsSelector);
            builder.AddAttribute(52, "title", remainingWorkflowSteps);
            builder.AddAttribute(53, CssScope);
            builder.OpenComponent<TelerikChunkProgressBar>(54);
            // Value is completed steps, Max is total steps and there is one chunk per step.
            builder.AddComponentParameter(55, "Value", (double)totalNumberStepsCompleted);
            builder.AddComponentParameter(56, "Max", (double)totalNumberSteps);
            builder.AddComponentParameter(57, "ChunkCount", totalNumberSteps);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(58, "\n");

        builder.OpenElement(59, "div");
        builder.AddAttribute(60, "class", "workflow-queue-item-content");
        builder.AddAttribute(61, CssScope);
        builder.OpenElement(62, "div");
        builder.AddAttribute(63, "class", "details");
        builder.AddAttribute(64, CssScope);
        builder.OpenComponent<WorkflowQueueItemDetails>(65);
        // Passes details already filtered and sorted; the child filters again and also drops
        // entries without a SortOrder.
        builder.AddComponentParameter(66, "WorkflowDetails", (IEnumerable<WorkflowQueueDetail>)ItemDetails);
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(67, "\n");

        builder.OpenElement(68, "div");
        builder.AddAttribute(69, "class", "actions");
        // Blazor omits a bool attribute when false and renders it when true, so the section is
        // hidden only for users outside the required groups.
        builder.AddAttribute(70, "hidden", HideActions);
        builder.AddAttribute(71, CssScope);
        builder.OpenComponent<TelerikButton>(72);
        builder.AddComponentParameter(73, "Icon", (object)FontIcon.Calendar);
        // Passing this as receiver makes the component re-render after the parent's handler
        // completes.
        builder.AddComponentParameter(74, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenAppointmentClicked));
        builder.AddComponentParameter(75, "Class", "icon-button");
        builder.AddComponentParameter(76, "ChildContent", (RenderFragment)(buttonBuilder =>
        {
            buttonBuilder.AddContent(77, Lang["workflow_action_appointment"].Value);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(78, "\n");
        builder.OpenComponent<Component.LinkButton>(79);
        // Enabled state and icon follow the lock check, while the label text comes from
        // OpenButtonText.
        builder.AddComponentParameter(80, "Enabled", IsUnlocked);
        builder.AddComponentParameter(81, "Icon", (FontIcon?)(IsUnlocked ? FontIcon.HyperlinkOpen : FontIcon.Lock));
        builder.AddComponentParameter(82, "Class", "icon-button");
        builder.AddComponentParameter(83, "Url", OpenWorkflowUrl);
        builder.AddComponentParameter(84, "ChildContent", (RenderFragment)(linkBuilder =>
        {
            linkBuilder.AddContent(85, OpenButtonText);
        }));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(86, "\n");

        builder.OpenElement(87, "div");
        builder.AddAttribute(88, "class", "workflow-queue-item-footer");
        builder.AddAttribute(89, CssScope);
        builder.OpenElement(90, "div");
        builder.AddAttribute(91, "class", "footer-left");
        builder.AddAttribute(92, CssScope);
        builder.OpenComponent<AssignmentSlotFooter>(93);
        builder.AddComponentParameter(94, "AssignmentSlots", WorkflowQueueItem.AssignmentSlots);
        builder.AddComponentParameter(95, "WorkflowId", WorkflowQueueItem.WorkflowId);
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(96, "\n");
        builder.OpenElement(97, "div");
        builder.AddAttribute(98, "class", "footer-right");
        builder.AddAttribute(99, CssScope);
        builder.AddContent(100, Lang["generic_created_label"].Value);
        builder.AddContent(101, " ");
        builder.AddContent(102, HoursSinceCreated);
        builder.AddContent(103, " ");
        // The singular label is used only for exactly 1; zero hours uses the plural.
        builder.AddContent(104, HoursSinceCreated == 1 ? Lang["generic_hour_label"].Value : Lang["generic_hours_label"].Value);
        builder.AddContent(105, " ");
        builder.AddContent(106, Lang["generic_ago_label"].Value);
        builder.AddContent(107, " | ");
        builder.AddContent(108, Lang["generic_updated_at_label"].Value);
        builder.AddContent(109, " ");
        // Converted from UTC to the running process's local time zone and formatted with the
        // current culture's general short date and time pattern.
        builder.AddContent(110, LastUpdatedDate.ToLocalTime().ToString("g"));
        builder.AddContent(111, " ");
        builder.AddContent(112, Lang["generic_by_label"].Value);
        builder.AddContent(113, " ");
        builder.AddContent(114, LastUpdatedUsername);
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }
}
