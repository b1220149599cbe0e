/*
 * Renders a Telerik window sized 42rem by 55rem, with a localized "appointment_details" title and
 * a Close window action. The isVisible field is the single source of visibility. It goes in
 * through Visible and comes back through VisibleChanged or the Close action. Each change
 * re-renders this component.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.ActivityQueue.ActivityQueueActions;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
public class OpenAppointmentDetail : ComponentBase
{
    /// <summary>
    /// The window starts hidden.
    /// </summary>
    private bool isVisible = false;

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }
    private void Close()
    {
        isVisible = false;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikWindow>(0);
        builder.AddAttribute(1, "Width", "42rem");
        builder.AddAttribute(2, "Height", "55rem");
        builder.AddAttribute(3, "Visible", isVisible);
        // Writing the window's reported state back into isVisible keeps the next render passing
        // the value the window already shows.
        builder.AddAttribute(4, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => isVisible = value));
        builder.AddAttribute(5, "WindowTitle", (RenderFragment)(titleBuilder =>
        {
            // The key is looked up in the Lang resource through the injected localizer, and .Value
            // gives the localized string.
            titleBuilder.AddContent(6, Lang["appointment_details"].Value);
        }));
        builder.AddAttribute(7, "WindowActions", (RenderFragment)(actionsBuilder =>
        {
            actionsBuilder.OpenComponent<WindowAction>(8);
            actionsBuilder.AddAttribute(9, "Name", "Close");
            // Close sets isVisible to false. Because the callback targets this component, it
            // re-renders and passes Visible as false to the window.
            actionsBuilder.AddAttribute(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Close));
            actionsBuilder.CloseComponent();
        }));
        builder.AddAttribute(11, "WindowContent", (RenderFragment)(contentBuilder =>
        {
        }));
        builder.CloseComponent();
    }
}
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
