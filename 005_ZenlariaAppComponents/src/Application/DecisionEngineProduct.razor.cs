/*
 * Renders a single decision engine product offer as a fixed-width card. The header shows the
 * product code, and the body shows the approved amount and, when present, the customer channel.
 * BuildRenderTree passes RenderCard to the card as child content, and RenderCard in turn passes
 * RenderBody to the card body. The whole card is skipped when no product is given.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.Application
{
    public class DecisionEngineProduct : ComponentBase
    {
        [Parameter]
        public DecisionEngineProductOffered ProductOffered { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Localizer { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // A null offer renders nothing at all, so parent lists can pass entries without
            // filtering them first.
            if (ProductOffered is null)
            {
                return;
            }

            builder.OpenComponent<TelerikCard>(0);
            builder.AddComponentParameter(1, "Width", "180px");
            // The card's content is supplied as a RenderFragment. The numbering continues in
            // RenderCard from 3, keeping the sequence numbers unique within this component.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderCard);
            builder.CloseComponent();
        }

        private void RenderCard(RenderTreeBuilder card)
        {
            card.OpenComponent<CardHeader>(3);
            // The header fragment is a lambda that reads ProductOffered when the card renders it,
            // so it shows the current product code.
            card.AddAttribute(4, "ChildContent", (RenderFragment)(header =>
            {
                header.OpenElement(5, "strong");
                header.AddContent(6, ProductOffered.ProductCode);
                header.CloseElement();
            }));
            card.CloseComponent();
            card.AddMarkupContent(7, "\r\n        ");

            card.OpenComponent<CardBody>(8);
            card.AddAttribute(9, "ChildContent", (RenderFragment)RenderBody);
            card.CloseComponent();
        }

        private void RenderBody(RenderTreeBuilder body)
        {
            body.OpenComponent<CardTitle>(10);
            body.AddAttribute(11, "ChildContent", (RenderFragment)(title =>
                title.AddContent(12, Localizer["decisionengine_productsoffered_approvedamount"].Value)));
            body.CloseComponent();
            body.AddMarkupContent(13, "\r\n            ");

            body.OpenComponent<CardSubTitle>(14);
            body.AddAttribute(15, "ChildContent", (RenderFragment)(subTitle =>
                subTitle.AddContent(16, ProductOffered.ApprovedAmount.ToString("c"))));
            body.CloseComponent();

            // The customer channel title and value are rendered as a pair, and only when the
            // channel is neither null nor whitespace.
            if (!string.IsNullOrWhiteSpace(ProductOffered.CustomerChannel))
            {
                body.OpenComponent<CardTitle>(17);
                body.AddAttribute(18, "ChildContent", (RenderFragment)(title =>
                    title.AddContent(19, Localizer["decisionengine_productsoffered_customerchannel"].Value)));
                body.CloseComponent();
                body.AddMarkupContent(20, "\r\n                ");

                body.OpenComponent<CardSubTitle>(21);
                body.AddAttribute(22, "ChildContent", (RenderFragment)(subTitle =>
                    subTitle.AddContent(23, ProductOffered.CustomerChannel)));
                body.CloseComponent();
            }
        }
    }
}
