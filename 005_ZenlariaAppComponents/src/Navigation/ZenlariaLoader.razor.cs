/*
 * Wraps the Before and After fragments in a div with class zenlaria-loader and puts a fixed
 * gradient-border-mask div between them. Both elements carry the same scope attribute, so styles
 * written for that attribute apply to both.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Zenlaria.App.Components.Navigation;

public class ZenlariaLoader : ComponentBase
{
    [Parameter]
    public RenderFragment Before { get; set; } = default!;

    [Parameter]
    public RenderFragment After { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "zenlaria-loader");
        builder.AddAttribute(2, "b-m3d9635swv");
        builder.AddContent(3, Before);
        // The mask div sits between the two fragments, so it is drawn after Before and before
        // After in the markup.
        builder.AddMarkupContent(4, "\r\n\r\n    <div class=\"gradient-border-mask\" b-m3d9635swv></div>\r\n\r\n\t");
        builder.AddContent(5, After);
        builder.CloseElement();
    }
}
