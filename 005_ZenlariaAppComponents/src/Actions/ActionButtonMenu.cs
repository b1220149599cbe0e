/*
 * Renders a small primary Telerik drop-down button with one entry per ActionButtonMenuItem in
 * Items. Choosing an entry sends that item's Arguments and the cascaded ActionHostContext to
 * ActionInvoker. ActionInvoker dispatches to the handler registered for the argument type, just as
 * ActionButton does for a single action.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor.Components;
using Telerik.FontIcons;

namespace Zenlaria.App.Components.Actions;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
public class ActionButtonMenu : ComponentBase
{
    [Parameter]
    public string? ButtonCssClass { get; set; }

    [Parameter]
    public IEnumerable<ActionButtonMenuItem>? Items { get; set; }

    [CascadingParameter(Name = "ActionHostContext")]
    public ActionHostContext? ActionHostContext { get; set; }

    [Inject]
    private ActionInvoker ActionInvoker { get; set; }

    /// <summary>
    /// Each menu entry funnels through this method, so every entry shares the same host context and
    /// differs only in its Arguments.
    /// </summary>
    private async Task Invoke(ActionButtonMenuItem item)
    {
        await this.ActionInvoker.Invoke(this.ActionHostContext, item.Arguments);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikDropDownButton>(0);
        builder.AddAttribute(1, "ThemeColor", "primary");
        builder.AddAttribute(2, "Size", "sm");
        builder.AddAttribute(3, "DropDownButtonSettings", (RenderFragment)(settingsBuilder =>
        {
            settingsBuilder.OpenComponent<DropDownButtonPopupSettings>(4);
            // A duration of zero makes the popup appear and close at once, without animation.
            settingsBuilder.AddAttribute(5, "AnimationDuration", 0);
            settingsBuilder.CloseComponent();
        }));
        builder.AddAttribute(6, "DropDownButtonItems", (RenderFragment)(itemsBuilder =>
        {
            // The sequence numbers 7 to 11 repeat on every loop pass, which Blazor allows for
            // frames emitted inside a loop.
            foreach (var item in this.Items!)
            {
                itemsBuilder.OpenComponent<DropDownButtonItem>(7);
                itemsBuilder.AddAttribute(8, "Icon", (object?)item.Icon);
                // C# gives each foreach pass its own item variable, so each lambda invokes the
                // entry it was built for, not the last one. Because the receiver is this
                // component, it re-renders after the click.
                itemsBuilder.AddAttribute(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Invoke(item)));
                itemsBuilder.AddAttribute(10, "ChildContent", (RenderFragment)(textBuilder =>
                {
                    textBuilder.AddContent(11, item.Text);
                }));
                itemsBuilder.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }
}
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
