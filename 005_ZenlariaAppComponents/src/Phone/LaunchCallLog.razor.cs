/*
 * Lets the user create a call-log workflow for a customer, open the classic call log, or cancel,
 * and reports each choice to the parent through its event callbacks. OnInitializedAsync loads the
 * workflow definitions filtered to the call-log controller, keys them by definition id and
 * preselects the first one. Until loading finishes, the render shows only a loader. The drop-down
 * and the create button appear only when definitions exist, and a failed creation is shown in a
 * notification whose reference is captured during rendering.
 */
using System.Linq.Expressions;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Navigation;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Lms.Api.Enumeration.Workflow;

namespace Zenlaria.App.Components.Phone;

public class LaunchCallLog : ComponentBase
{
    [Parameter]
    public uint? CustomerPhoneNumberId { get; set; }
    [Parameter]
    public uint CustomerId { get; set; }
    [Parameter]
    public EventCallback OnCancel { get; set; }

    [Parameter]
    public bool ShowClassicCallLog { get; set; }

    [Parameter]
    public EventCallback<uint> OnWorkflowCreated { get; set; }

    [Parameter]
    public EventCallback<uint> OnOpenClassicalCallLog { get; set; }
    
    /// <summary>
    /// Id of the chosen workflow definition; it is bound two-way to the drop-down and read by
    /// OnCreateWorkflow.
    /// </summary>
    private uint? selectedComponentWorkflow = null;
    private bool OpenWorkflowEnabled => selectedComponentWorkflow != null && selectedComponentWorkflow.HasValue;

    /// <summary>
    /// Maps definition id to display name and is passed directly as the drop-down data, with Key as
    /// the value and Value as the text.
    /// </summary>
    private IDictionary<uint, string> callLogWorkflows = new Dictionary<uint, string>();
    private bool isLoading = true;
    
    [Inject]
    private IStringLocalizer<Lang> Localizer { get; set; } = null!;
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;
    [Inject]
    private ISystemService SystemService { get; set; } = null!;

    [Inject]
    private IWorkflowDefinitionProvider WorkflowDefinitionProvider { get; set; } = null!;
    [Inject]
    private IWorkflowProvider WorkflowProvider { get; set; } = null!;

    protected override async Task OnInitializedAsync()
    {
        isLoading = true;
        // The filter text comes from the CallLogController type, so only definitions for that
        // controller are returned.
        var componentWorkflows = await WorkflowDefinitionProvider.GetDefinitionList(true, WorkflowConfiguration.GetControllerFilterText<CallLogController>());
        // ToDictionary throws if two definitions share an id.
        callLogWorkflows = componentWorkflows.Select(x => new KeyValuePair<uint, string>(x.WorkflowDefinitionId, x.WorkflowDefinitionName)).ToDictionary();
        // FirstOrDefault on an empty list gives 0, not null, so with no definitions the selection
        // is 0; the create button is not rendered in that case, so 0 is never sent.
        selectedComponentWorkflow = callLogWorkflows.Select(x => x.Key).FirstOrDefault();
        
        Console.WriteLine($"LaunchCallLog Init: {callLogWorkflows.Count}");
        await base.OnInitializedAsync();
        isLoading = false;
    }

    private async Task OnCreateWorkflow()
    {
        // Nothing is created when no definition is selected, for example after the drop-down value
        // is cleared to null.
        if (selectedComponentWorkflow.HasValue && selectedComponentWorkflow is not null)
        {
            var request = new CreateWorkflowRequest { WorkflowDefinitionId = selectedComponentWorkflow!.Value };
            // The new workflow is attached to this customer through a CustomerId attachment point.
            request.Attachments = new List<WorkflowAttachmentPoint>{ new (WorkflowAttachmentType.CustomerId, CustomerId, 0)};
            var workflowId = await WorkflowProvider.AddWorkflow(request);
            // An id of 0 is treated as failure: the user sees a notification and the parent is not
            // told.
            if (workflowId == 0)
            {
                // The title resource is used as a format string, with the message resource as its
                // first argument.
                var message = new NotificationModel
                {
                    Text = string.Format(Localizer["launchcalllog_createworkflow_error_title"], Localizer["launchcalllog_createworkflow_error_message"]),
                    ThemeColor = ThemeConstants.Notification.ThemeColor.Error,
                    Closable = true
                };

                // The reference was captured while rendering the non-loading branch, which is the
                // only branch that shows the create button.
                CreateCallLogNotification.Show(message);
            }
            else
            {
                await OnWorkflowCreated.InvokeAsync(workflowId);
            }
        }
    }


    private async Task OnOpenLmsCallLog()
    {
        // A missing phone number id is passed as 0.
        await OnOpenClassicalCallLog.InvokeAsync(CustomerPhoneNumberId.GetValueOrDefault());
    }

    private TelerikNotification CreateCallLogNotification { get; set; } = null!;

    private async Task OnCancelClicked()
    {
        await OnCancel.InvokeAsync();
    }

    /// <summary>
    /// Sequence numbers are fixed per source position so Blazor can diff the tree; keep each number
    /// tied to its call when editing branches.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component-content");
        if (isLoading)
        {
            builder.OpenComponent<ZenlariaLoader>(2);
            builder.CloseComponent();
        }
        else
        {
            if (callLogWorkflows.Any())
            {
                builder.OpenElement(3, "div");
                builder.OpenElement(4, "label");
                builder.AddContent(5, Localizer["launchcalllog_selectworkflow_label"].Value);
                builder.CloseElement();
                // TValue is uint?, matching the nullable selection field it binds to.
                builder.OpenComponent<TelerikDropDownList<KeyValuePair<uint, string>, uint?>>(7);
                builder.AddComponentParameter(8, "Data", callLogWorkflows);
                builder.AddComponentParameter(9, "DefaultText", Localizer["launchcalllog_selectworkflow_default"].Value);
                builder.AddComponentParameter(10, "Filterable", true);
                builder.AddComponentParameter(11, "TextField", "Value");
                builder.AddComponentParameter(12, "ValueField", "Key");
                builder.AddComponentParameter(13, "Value", selectedComponentWorkflow);
                // ValueChanged and ValueExpression together do what @bind-Value would generate,
                // writing each pick back into selectedComponentWorkflow.
                builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<uint?>(this, (uint? value) => { selectedComponentWorkflow = value; }));
                builder.AddComponentParameter(15, "ValueExpression", (Expression<Func<uint?>>)(() => selectedComponentWorkflow));
                builder.CloseComponent();
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(16, "div");
                builder.OpenElement(17, "label");
                builder.AddContent(18, Localizer["launchcalllog_selectworkflow_nocomponentworkflows"].Value);
                builder.CloseElement();
                builder.CloseElement();
            }

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "float-right");
            builder.OpenComponent<TelerikNotification>(21);
            // Stores the notification instance so OnCreateWorkflow can show messages in it.
            builder.AddComponentReferenceCapture(22, value => { CreateCallLogNotification = (TelerikNotification)value; });
            builder.CloseComponent();

            if (callLogWorkflows.Any())
            {
                builder.OpenComponent<TelerikButton>(23);
                builder.AddComponentParameter(24, "ButtonType", ButtonType.Submit);
                // Enabled follows whether a definition is selected.
                builder.AddComponentParameter(25, "Enabled", OpenWorkflowEnabled);
                builder.AddComponentParameter(26, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCreateWorkflow));
                builder.AddAttribute(27, "ChildContent", (RenderFragment)(content =>
                {
                    content.AddContent(28, Localizer["launchcalllog_createworkflow"].Value);
                }));
                builder.CloseComponent();
            }

            // Shown only when the parent asks for the classic call log option.
            if (ShowClassicCallLog)
            {
                builder.OpenComponent<TelerikButton>(29);
                builder.AddComponentParameter(30, "ButtonType", ButtonType.Button);
                builder.AddComponentParameter(31, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnOpenLmsCallLog));
                builder.AddAttribute(32, "ChildContent", (RenderFragment)(content =>
                {
                    content.AddContent(33, Localizer["launchcalllog_action_openlmscalllog"].Value);
                }));
                builder.CloseComponent();
            }

            builder.OpenComponent<TelerikButton>(34);
            builder.AddComponentParameter(35, "ButtonType", ButtonType.Button);
            builder.AddComponentParameter(36, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCancelClicked));
            builder.AddAttribute(37, "ChildContent", (RenderFragment)(content =>
            {
                content.AddContent(38, Localizer["generic_cancel_label"].Value);
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.CloseElement();
    }
}
