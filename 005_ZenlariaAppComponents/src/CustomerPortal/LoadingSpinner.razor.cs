/*
 * Renders a centered block that holds the Before fragment, a fixed gradient spinner element and
 * then the After fragment, for use as a loading indicator.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.Blazor.Components;

namespace Zenlaria.App.Components.CustomerPortal
{
    public class LoadingSpinner : ComponentBase
    {
        /// <summary>
        /// Represents a reusable Loading animation component.
        /// </summary>
        /// <param name="Before">HTML/Razor Content before the spinner animation.</param>
        /// <param name="After">HTML/Razor Content after the spinner animation.</param>
    

        [Parameter]
        public RenderFragment Before { get; set; }

        [Parameter]
        public RenderFragment After { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "position-absolute top-50 start-50 translate-middle text-center");
            // A null fragment adds nothing, so Before and After are both optional.
            builder.AddContent(2, Before);
            builder.AddMarkupContent(3, "\n\n");
            // The spinner's look depends on the gradient-border-mask class. Only its size, margin
            // and shadow are set inline here.
            builder.AddMarkupContent(4, "<div class=\"d-flex justify-content-center\" style=\"margin: 0 auto; width: fit-content;\"><div class=\"gradient-border-mask\" style=\"width: 5rem; height: 5rem; margin: .5rem auto; filter: drop-shadow(2px 2px 5px #222222);\"></div></div>\n\n");
            builder.AddContent(5, After);
            builder.CloseElement();
        }
    }
}
