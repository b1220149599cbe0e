/*
 * Hosts a Telerik dialog with an advanced customer search that page script opens and that reports
 * the chosen customer back to script. The rendered script registers a CustomerSearch observer that
 * calls the static OpenECashEmbeddedCustomerSearch through JS interop. That method forwards to a
 * static delegate set in OnInitialized, which shows the dialog and stores the borrower flag for
 * the search. Selecting a customer hides the dialog and passes the event arguments to
 * window.notifyECash.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Navigation;

namespace Zenlaria.App.Components.Customer;

public class ECashEmbeddedCustomerSearch : ComponentBase
{
    [Inject]
    private IJSRuntime Js { get; set; }

    [Inject]
    private IStringLocalizer<Zenlaria.App.Components.ResourceFiles.Lang> Lang { get; set; }

    /// <summary>
    /// The delegate is static, so every instance shares it: each initialization replaces it with a
    /// closure over that instance, and the JS-invoked method reaches only the most recently
    /// initialized one.
    /// </summary>
    private static OpenWindowDelegate openWindow;
    private delegate void OpenWindowDelegate(bool isBorrower);
    private bool show = false;
    private bool isBorrower;

		[JSInvokable]
    public static void OpenECashEmbeddedCustomerSearch(bool isBorrower)
    {
        // Until an instance has initialized, the delegate is null and the call does nothing.
        openWindow?.Invoke(isBorrower);
    }

    protected override void OnInitialized()
    {
        openWindow = (bool isBorrower) =>
        {
            show = true;
            this.isBorrower = isBorrower;
            StateHasChanged();
        };
        base.OnInitialized();
    }

    private async Task OnCustomerSelected(CustomerSelectedEventArgs args)
    {
        show = false;
        // JS interop serializes the arguments, and the dialog hides on the render that follows
        // this handler.
        await Js.InvokeVoidAsync($"window.notifyECash", "CustomerSelected", args);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.OpenComponent<TelerikDialog>(1);
        builder.AddComponentParameter(2, "Title", Lang["search_advanced_search_title"].Value);
        builder.AddComponentParameter(3, "Width", "42rem");
        builder.AddComponentParameter(4, "Height", "55rem");
        builder.AddComponentParameter(5, "CloseOnOverlayClick", true);
        builder.AddComponentParameter(6, "Visible", show);
        // Keeps show in step when the dialog closes itself, for example on an overlay click.
        builder.AddComponentParameter(7, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => show = value));
        builder.AddAttribute(8, "DialogContent", new RenderFragment(RenderDialogContent));
        builder.CloseComponent();
        builder.AddMarkupContent(13, "\r\n\r\n    ");
        // The assembly name and method name in this script must match this assembly and the
        // JSInvokable method, or the interop call fails.
        builder.AddMarkupContent(14, "<script>\r\n        window.ECashObservers.register(new ECashObserver(\"CustomerSearch\", (args) => {\r\n            DotNet.invokeMethodAsync('Zenlaria.App.Components', 'OpenECashEmbeddedCustomerSearch', args.isBorrower);\r\n        }));\r\n    </script>");
        builder.CloseElement();
    }

    private void RenderDialogContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<AdvancedSearch>(9);
        builder.AddComponentParameter(10, "ShowPreviousFields", false);
        // Passes the flag most recently received from script.
        builder.AddComponentParameter(11, "IsBorrower", isBorrower);
        builder.AddComponentParameter(12, "OnCustomerSelected", EventCallback.Factory.Create<CustomerSelectedEventArgs>(this, OnCustomerSelected));
        builder.CloseComponent();
    }
}
