/*
 * Shows a card deck with one DecisionEngineProduct card for each offered product, under a
 * caller-supplied heading, or a fixed text when the array is null.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.Application
{
    public class DecisionEngineProductsOffered : ComponentBase
    {
        [Parameter]
        public DecisionEngineProductOffered[] ProductsOffered { get; set; }

        /// <summary>
        /// The heading is taken as given and is not localized. When the caller does not set it, it
        /// defaults to the text shown here.
        /// </summary>
        [Parameter]
        public string CardHeader { get; set; } = "Loan Code";

        [Inject]
        private IStringLocalizer<Lang> Localizer { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "component-title");
            builder.OpenElement(4, "label");
            builder.AddContent(5, CardHeader);
            builder.CloseElement();
            builder.CloseElement();

            // Only null triggers the fallback text. An empty array renders an empty card deck with
            // no message.
            if (ProductsOffered != null)
            {
                builder.OpenElement(6, "div");
                builder.AddAttribute(7, "class", "k-card-deck");
                builder.AddAttribute(8, "style", "padding: 5px;");
                foreach (var product in ProductsOffered)
                {
                    // Each product is passed through the child's ProductOffered parameter, named
                    // with nameof so that a rename of the property stays in step.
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
