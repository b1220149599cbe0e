using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.Blazor.Components;

namespace Zenlaria.App.Lms.Shared;

/// <summary>
/// Layout without the main layout chrome (menu, top bar, footer): sign-in, the hand-off from the
/// classic site, the catch-all redirect and stand-alone report pages. The page still gets a Telerik
/// root for its dialogs and popups.
/// </summary>
public class EmptyLayout : LayoutComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikRootComponent>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(bodyBuilder =>
        {
            bodyBuilder.AddContent(2, Body);
        }));
        builder.CloseComponent();
    }
}
