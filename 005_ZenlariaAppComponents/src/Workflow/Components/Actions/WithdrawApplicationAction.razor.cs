/*
 * Shows a modal Telerik window whose body is an iframe on the older LMS withdraw-application
 * action page for the current customer and workflow. OnInitializedAsync first registers this
 * instance for JavaScript-triggered closing. It then builds the iframe address from the customer
 * record, the system base address and the workflow's ids, using 0 for any missing id.
 * BuildRenderTree wraps that address in the window, and both the Close button and the static
 * CloseWithdrawApplicationModal end in OnClose.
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

public class WithdrawApplicationAction : ComponentBase, IWorkflowActionComponent
{
    private bool isVisible = true;
    private string url = string.Empty;

    /// <summary>
    /// This is static, so every instance shares it. Each initialization overwrites it, and the
    /// JavaScript entry point closes whichever instance initialized last.
    /// </summary>
    private static Func<Task> closeWithdrawApplicationModalAction = default!;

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

    /// <summary>
    /// JavaScript can invoke this by name through the Blazor interop bridge. Before any instance
    /// has initialized, the delegate is null and the call does nothing.
    /// </summary>
    [JSInvokable]
    public static async Task CloseWithdrawApplicationModal()
    {
        if (closeWithdrawApplicationModalAction != null)
        {
            await closeWithdrawApplicationModalAction();
        }
    }

    protected override async Task OnInitializedAsync()
    {
        try
        {
            // This is set before any await, so JavaScript can close this instance even while the
            // customer lookup is still running.
            closeWithdrawApplicationModalAction = CloseModal;
            
            CustomerModel customer = await CustomerService.GetCustomer();
            string oldLmsUrl = SystemProvider.GetOldLmsUrl();

            // Every workflow value falls back to 0, so a null workflow still yields a url. With no
            // workflow and customer 12, the query reads "cid=12&cwfid=0&appid=0&loanid=0". The
            // path follows a literal slash after the base as returned.
            url = $"{oldLmsUrl}/customer/actionhost.aspx?ha=withdraw-app&cid={customer.Id}&cwfid={Workflow?.Id ?? 0}&appid={Workflow?.InstanceProperties?.ApplicationId ?? 0}&loanid={Workflow?.InstanceProperties?.LoanId ?? 0}";
        }
        catch (Exception ex)
        {
            // Any error is only logged. Because url is assigned last, it then stays empty.
            Console.WriteLine(ex.Message);
        }
    }

    private async Task CloseModal()
    {
        await OnClose.InvokeAsync();
    }

    private async Task HandleClose(MouseEventArgs args)
    {
        // This raises OnClose without changing isVisible, leaving the parent to decide whether the
        // window goes away.
        await OnClose.InvokeAsync();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikWindow>(0);
        builder.AddComponentParameter(1, "Modal", true);
        builder.AddComponentParameter(2, "Class", "action-window");
        builder.AddComponentParameter(3, "CloseOnOverlayClick", false);
        builder.AddComponentParameter(4, "Width", "1280px");
        builder.AddComponentParameter(5, "Height", "800px");
        builder.AddComponentParameter(6, "Visible", isVisible);
        // This keeps isVisible in step when the window hides itself.
        builder.AddComponentParameter(7, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { isVisible = value; }));
        builder.AddAttribute(8, "WindowTitle", (RenderFragment)(title =>
        {
            title.AddContent(9, ZenlariaLocalizer["workflow_actions_withdraw_application"].Value);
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
