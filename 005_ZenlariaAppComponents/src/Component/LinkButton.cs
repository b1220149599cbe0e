/*
 * Renders a link styled as a Telerik button, with an optional font icon before the child content.
 * When Enabled it emits an anchor pointing at Url; when disabled it emits a div with the
 * k-disabled class and no href, so there is nothing to follow.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Component;

public class LinkButton : ComponentBase, IToggleableComponent
{
    [Parameter]
    public bool Enabled { get; set; } = true;

    [Parameter]
    public FontIcon? Icon { get; set; }

    [Parameter]
    public string Class { get; set; }

    [Parameter]
    public string Url { get; set; }

    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    private bool HasIcon => Icon != null;

    /// <summary>
    /// The two branches use separate sequence numbers, so the render diff treats the anchor and the
    /// div as different structures when Enabled toggles.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if(Enabled)
        {
            __builder.OpenElement(0, "a");
            // The caller's Class is appended after the fixed button classes; a null Class adds
            // nothing beyond the trailing space.
            __builder.AddAttribute(1, "class", "telerik-blazor k-button icon-button k-button-solid k-rounded-md k-button-rectangle k-button-md k-button-solid-base " + Class);
            __builder.AddAttribute(2, "href", Url);
            if (HasIcon)
            {
                __builder.OpenComponent<TelerikFontIcon>(3);
                __builder.AddComponentParameter(4, "Icon", Icon);
                __builder.CloseComponent();
            }
            __builder.OpenElement(5, "span");
            __builder.AddAttribute(6, "class", "k-button-text");
            // ChildContent is wrapped in a k-button-text span to match the Telerik button layout.
            __builder.AddContent(7, ChildContent);
            __builder.CloseElement();
            __builder.CloseElement();
        }
        else
        {
            __builder.OpenElement(8, "div");
            __builder.AddAttribute(9, "class", "telerik-blazor k-disabled k-button icon-button k-button-solid k-rounded-md k-button-rectangle k-button-md k-button-solid-base " + Class);
            if (HasIcon)
            {
                __builder.OpenComponent<TelerikFontIcon>(10);
                __builder.AddComponentParameter(11, "Icon", Icon);
                __builder.CloseComponent();
            }
            __builder.OpenElement(12, "span");
            __builder.AddAttribute(13, "class", "k-button-text");
            __builder.AddContent(14, ChildContent);
            __builder.CloseElement();
            __builder.CloseElement();
        }
    }
}
