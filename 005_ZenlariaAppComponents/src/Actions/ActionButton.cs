/*
 * Renders a small primary Telerik button labelled with Text and showing Icon. A click sends Data
 * and the cascaded ActionHostContext to the injected ActionInvoker. ActionInvoker then runs the
 * IAction handler registered for the runtime type of Data.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.App.Components.Actions;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
public class ActionButton : ComponentBase
{
    [Parameter]
    public string? CssClass { get; set; }

    [Parameter]
    public string? Text { get; set; }

    [Parameter]
    public FontIcon? Icon { get; set; }

    [Parameter]
    public IActionData? Data { get; set; }

    /// <summary>
    /// The name must match the Name that ActionHost gives its CascadingValue. Outside an ActionHost
    /// this stays null.
    /// </summary>
    [CascadingParameter(Name = "ActionHostContext")]
    public ActionHostContext? ActionHostContext { get; set; }

    [Inject]
    private ActionInvoker ActionInvoker { get; set; }

    private async Task InvokeAction()
    {
        await this.ActionInvoker.Invoke(this.ActionHostContext, this.Data);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikButton>(0);
        // The cast to object keeps the attribute value typed as object when Icon is null.
        builder.AddAttribute(1, "Icon", (object?)this.Icon);
        builder.AddAttribute(2, "ThemeColor", "primary");
        builder.AddAttribute(3, "ButtonType", ButtonType.Button);
        builder.AddAttribute(4, "Size", "sm");
        // Because the callback's receiver is this component, Blazor re-renders it after
        // InvokeAction's task completes.
        builder.AddAttribute(5, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, InvokeAction));
        builder.AddAttribute(6, "Class", this.CssClass);
        // The label is passed as a ChildContent fragment because TelerikButton takes its content
        // that way, not through a Text attribute.
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(childBuilder =>
        {
            childBuilder.AddContent(8, this.Text);
        }));
        builder.CloseComponent();
    }
}
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
