/*
 * Shows a titled card deck with one DecisionEngineProduct card for each previously offered
 * product, or a fixed text when the array is null.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.Application
{
    public class DecisionEnginePreviousProductsOffered : ComponentBase
    {
        [Parameter]
        public DecisionEngineProductOffered[] PreviousProductsOffered { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Localizer { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "component-title");
            builder.OpenElement(4, "label");
            // The title is looked up in the shared resource file, so its text follows the current
            // UI culture.
            builder.AddContent(5, Localizer["decisionengine_productsoffered_title"].Value);
            builder.CloseElement();
            builder.CloseElement();

            // Only null triggers the fallback text. An empty array renders an empty card deck with
            // no message.
            if (PreviousProductsOffered != null)
            {
                builder.OpenElement(6, "div");
                builder.AddAttribute(7, "class", "k-card-deck");
                builder.AddAttribute(8, "style", "padding: 5px;");
                foreach (var product in PreviousProductsOffered)
                {
                    // The same sequence numbers are reused on each loop pass. This is the usual
                    // pattern for loops, letting the diff line up children by position.
                    builder.OpenComponent<DecisionEngineProduct>(9);
                    builder.AddComponentParameter(10, nameof(DecisionEngineProduct.ProductOffered), product);
                    builder.CloseComponent();
                }
                builder.CloseElement();
            }
            else
            {
                builder.AddMarkupContent(11, "<div>\r\n            No product offers found.\r\n        </div>");
            }

            builder.CloseElement();
        }
    }
}
