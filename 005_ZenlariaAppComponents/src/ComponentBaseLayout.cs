/*
 * Wraps every page rendered through this layout in an ErrorBoundary, so an exception thrown while
 * rendering the page body shows the Error component for that exception in place of the body.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace Zenlaria.App.Components
{
    public class ComponentBaseLayout : LayoutComponentBase
    {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<ErrorBoundary>(0);
            __builder.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
            {
                __builder2.AddContent(2, Body);
            }
            ));
            // ErrorContent is a template that receives the caught exception; its sequence numbers
            // continue from the ChildContent ones so each frame keeps a fixed position for render
            // diffing.
            __builder.AddAttribute(3, "ErrorContent", (Microsoft.AspNetCore.Components.RenderFragment<Exception>)((Exception Exception) => (__builder2) =>
            {
                __builder2.OpenComponent<Error>(4);
                __builder2.AddComponentParameter(5, "Exception", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(Exception));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
    }
}
