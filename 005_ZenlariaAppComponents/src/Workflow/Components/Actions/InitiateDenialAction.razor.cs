/*
 * Shows a modal Telerik window whose body is an iframe pointed at the older LMS deny-application
 * action page for the current customer and workflow. OnInitializedAsync builds the iframe address
 * once, from the customer record, the system base address and the workflow's ids. BuildRenderTree
 * then renders the window around that address. Closing always ends in OnClose, raised either by
 * the window's Close button or by JavaScript calling the static CloseInitiateDenialModal, which
 * reaches the instance through a static delegate.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Providers;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Workflow.Components.Actions;

public class InitiateDenialAction : ComponentBase, IWorkflowActionComponent
{
    private bool isVisible = true;
    private string url = string.Empty;

    /// <summary>
    /// This is static, so every instance shares it. Each initialization overwrites it, and the
    /// JavaScript entry point closes whichever instance initialized last.
    /// </summary>
    private static Func<Task> closeInitiateDenialModalAction = default!;

    [Parameter]
    public IWorkflow Workflow { get; set; } = default!;

    [Parameter]
    public EventCallback OnClose { get; set; }

    [Inject]
    private ICustomerService CustomerService { get; set; } = default!;

    [Inject]
    private ISystemProvider SystemProvider { get; set; } = default!;

    [Inject]
    private IJSRuntime JsRuntime { get; set; } = default!;

    [Inject]
    private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; } = default!;

    [Inject]
    private IWorkflowProvider WorkflowProvider { get; set; } = default!;

    /// <summary>
    /// JavaScript can invoke this by name through the Blazor interop bridge. If no instance has
    /// initialized yet, the delegate is null and the call does nothing.
    /// </summary>
    [JSInvokable]
    public static async Task CloseInitiateDenialModal()
    {
        if (closeInitiateDenialModalAction != null)
        {
            await closeInitiateDenialModalAction();
        }
    }

    protected override async Task OnInitializedAsync()
    {
        try
        {
            // This is registered before the workflow null check, so the JavaScript close path
            // still works when no url gets built.
            closeInitiateDenialModalAction = CloseModal;

            if (Workflow == null)
            {
                Console.WriteLine("InitiateDenial: Workflow not available");
                // This leaves url empty, so the iframe renders with an empty src.
                return;
            }

            CustomerModel customer = await CustomerService.GetCustomer();
            string baseUrl = SystemProvider.GetOldLmsUrl();
            
            // This ensures exactly one slash before the path: a base of "x/lms" becomes "x/lms/",
            // while "x/lms/" is left as is.
            if (!baseUrl.EndsWith("/"))
            {
                baseUrl += "/";
            }

            // Missing instance properties give 0 for both ids. For customer 12 and workflow 7 with
            // no instance properties, the query ends "cid=12&cwfid=7&appid=0&loanid=0".
            url = $"{baseUrl}customer/actionhost.aspx?ha=deny-app&cid={customer.Id}&cwfid={Workflow.Id}&appid={Workflow.InstanceProperties?.ApplicationId ?? 0}&loanid={Workflow.InstanceProperties?.LoanId ?? 0}";
        }
        catch (Exception ex)
        {
            // A failure in either lookup is only logged. The window still renders, and since url
            // is assigned last, it stays empty.
            Console.WriteLine(ex.Message);
        }
    }

    private async Task CloseModal()
    {
        await OnClose.InvokeAsync();
    }

    private async Task HandleClose(MouseEventArgs args)
    {
        await OnClose.InvokeAsync();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The sequence numbers are literal and must stay fixed and unique, because Blazor matches
        // elements between renders by them.
        builder.OpenComponent<TelerikWindow>(0);
        builder.AddComponentParameter(1, "Modal", true);
        builder.AddComponentParameter(2, "Class", "action-window");
        builder.AddComponentParameter(3, "CloseOnOverlayClick", false);
        builder.AddComponentParameter(4, "Width", "1280px");
        builder.AddComponentParameter(5, "Height", "800px");
        builder.AddComponentParameter(6, "Visible", isVisible);
        // This keeps isVisible in step when the window hides itself; on its own it does not raise
        // OnClose.
        builder.AddComponentParameter(7, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { isVisible = value; }));
        builder.AddAttribute(8, "WindowTitle", (RenderFragment)(title =>
        {
            title.AddContent(9, ZenlariaLocalizer["workflow_actions_initiate_denial"].Value);
        }));
        builder.AddAttribute(10, "WindowContent", (RenderFragment)(content =>
        {
            content.OpenElement(11, "iframe");
            content.AddAttribute(12, "src", url);
            content.AddAttribute(13, "class", "action-iframe");
            content.AddAttribute(14, "frameborder", "0");
            content.AddAttribute(15, "scrolling", "no");
            content.AddAttribute(16, "style", "background-color: white; border-radius: 4px 0 0 4px;");
            content.CloseElement();
        }));
        builder.AddAttribute(17, "WindowActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<WindowAction>(18);
            actions.AddComponentParameter(19, "Name", "Close");
            actions.AddComponentParameter(20, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleClose));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
