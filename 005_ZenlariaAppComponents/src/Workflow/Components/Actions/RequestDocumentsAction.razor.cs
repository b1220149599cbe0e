/*
 * Shows a modal Telerik window whose body is an iframe loading the older LMS document-request
 * action page for the workflow's customer. OnInitializedAsync first reads the current customer to
 * form a display name. Only when the workflow and its instance properties are present does it
 * build the iframe address, from the system base address, the workflow id and the customer id
 * stored on the workflow. BuildRenderTree wraps that address in the window, and the Close button
 * hides the window and raises OnClose.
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

namespace Zenlaria.App.Components.Workflow.Components.Actions;

public class RequestDocumentsAction : ComponentBase, IWorkflowActionComponent
{
    private bool isVisible = true;
    private string customerName = string.Empty;

    [Parameter]
    public IWorkflow Workflow { get; set; } = default!;

    [Parameter]
    public EventCallback OnClose { get; set; }

    [Inject]
    private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; } = default!;
    
    [Inject]
    private ICustomerService CustomerService { get; set; } = default!;

    [Inject]
    private ISystemProvider SystemProvider { get; set; } = default!;

    [Inject]
    private IJSRuntime JsRuntime { get; set; } = default!;

    private bool IsLoading { get; set; } = true;

    private string Url { get; set; } = string.Empty;

    protected override async Task OnInitializedAsync()
    {
        try
        {
            var customer = await CustomerService.GetCustomer();
            // The name comes from the customer service record, while the url below takes its
            // customer id from the workflow's instance properties instead.
            customerName = $"{customer.FirstName} {customer.LastName}";
            
            // Without a workflow or its instance properties, Url stays empty and the iframe gets
            // an empty src.
            if (Workflow != null && Workflow.InstanceProperties != null)
            {
                var oldLmsUrl = SystemProvider.GetOldLmsUrl();
                // The path is appended after a literal slash, using the base exactly as returned.
                // For workflow 7 and customer 12 the query reads "ha=doc-request&cwfid=7&cid=12".
                Url = $"{oldLmsUrl}/customer/actionhost.aspx?ha=doc-request&cwfid={Workflow.Id}&cid={Workflow.InstanceProperties.CustomerId}";
            }
        }
        catch (Exception ex)
        {
            // Any error is only logged. Because Url is assigned last, it then stays empty.
            Console.WriteLine(ex.Message);
        }
    }

    private void ClearLoader()
    {
        IsLoading = false;
    }

    private async Task HandleClose(MouseEventArgs args)
    {
        // The window is hidden locally before the parent is told, so the next render shows it
        // closed even if the parent keeps this component.
        isVisible = false;
        await OnClose.InvokeAsync();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The literal sequence numbers let Blazor match elements between renders, so they must
        // stay fixed and unique.
        builder.OpenComponent<TelerikWindow>(0);
        builder.AddComponentParameter(1, "Modal", true);
        builder.AddComponentParameter(2, "Class", "action-window");
        builder.AddComponentParameter(3, "CloseOnOverlayClick", false);
        builder.AddComponentParameter(4, "Width", "1280px");
        builder.AddComponentParameter(5, "Height", "800px");
        builder.AddComponentParameter(6, "Visible", isVisible);
        // This keeps isVisible in step when the window hides itself; it does not raise OnClose.
        builder.AddComponentParameter(7, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { isVisible = value; }));
        builder.AddAttribute(8, "WindowTitle", (RenderFragment)(title =>
        {
            title.AddContent(9, ZenlariaLocalizer["workflow_actions_request_documents"].Value);
        }));
        builder.AddAttribute(10, "WindowContent", (RenderFragment)(content =>
        {
            content.OpenElement(11, "iframe");
            content.AddAttribute(12, "src", Url);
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
