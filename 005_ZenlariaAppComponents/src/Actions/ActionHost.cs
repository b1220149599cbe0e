/*
 * Wraps its child content in a div with the "action-host" class and cascades one
 * ActionHostContext, named "ActionHostContext", to descendants such as ActionButton. Fragments
 * registered on that context render ahead of the child content.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Zenlaria.App.Components.Actions;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
public class ActionHost : ComponentBase
{
    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    /// <summary>
    /// One context exists per host instance for its whole lifetime, so every cascade hands
    /// descendants the same object.
    /// </summary>
    private ActionHostContext context = new ActionHostContext();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "action-host");
        builder.OpenComponent<CascadingValue<ActionHostContext>>(2);
        builder.AddAttribute(3, "Name", "ActionHostContext");
        builder.AddAttribute(4, "Value", context);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(childBuilder =>
        {
            // GetFragments returns a snapshot array, so fragments added after this render appear
            // only on the host's next render.
            foreach (var fragment in context.GetFragments())
            {
                childBuilder.AddContent(6, fragment);
            }

            childBuilder.AddContent(7, ChildContent);
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }
}
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
