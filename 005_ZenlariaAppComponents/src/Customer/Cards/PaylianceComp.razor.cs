/*
 * Presents a card form that script places into payliance-iframe-container, with Back and Add Card
 * buttons beneath it. On initialization the component first raises Open and then registers its
 * delegate, so script can report a saved card through the static PaylianceCardActions, which ends
 * in the Save callback. Back raises Close through CloseModal, while Add Card runs a page-level
 * submit() function instead of C# code. All labels come from the injected localizer.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Customer.Cards
{
    public class PaylianceComp : ComponentBase
    {
        /// <summary>
        /// Shared across instances and overwritten by each OnInitializedAsync; the static entry
        /// point needs at least one initialized instance, or it invokes a null delegate.
        /// </summary>
        private static Func<string, Task> paylianceCardAction;
        /// <summary>
        /// Gates the localized notice paragraph; both flags start false and only affect the markup
        /// when the component renders.
        /// </summary>
        private bool paylianceMessageDisplay;
        private bool cardSaveDisplay;

        [Parameter]
        public EventCallback Close { get; set; }

        [Parameter]
        public EventCallback<string> Save { get; set; }

        [Parameter]
        public EventCallback Open { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        [JSInvokable]
        public static async Task PaylianceCardActions(string data)
        {
            await paylianceCardAction(data);
        }

        protected override async Task OnInitializedAsync()
        {
            // Awaited before the delegate is assigned, so the parent's Open handler finishes
            // before a callback from script can reach this instance.
            await Open.InvokeAsync();
            paylianceCardAction = PaylianceCardAction;
        }

        private async Task PaylianceCardAction(string data)
        {
            await Save.InvokeAsync(data);
        }

        private async Task CloseModal()
        {
            await Close.InvokeAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<div style=\"width: 100%; height: 100%; background-color: white;\"><div id=\"payliance-iframe-container\" style=\"width: 100%; height: 31rem; padding: .5rem 0\"></div></div>\r\n");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "payliance_message");
            builder.AddAttribute(3, "style", "background-color: white;");
            if (paylianceMessageDisplay)
            {
                builder.OpenElement(5, "p");
                builder.AddContent(7, Lang["payliance_message"].Value);
                builder.AddMarkupContent(8, "<br>");
                builder.CloseElement();
            }
            // Left empty so script can write error text into it; it renders on every pass,
            // whatever the message flag says.
            builder.AddMarkupContent(9, "<p id=\"payliance_error\" style=\"color: red; margin: 0; padding: 0.5rem;\"></p>");
            builder.CloseElement();
            builder.AddMarkupContent(10, "\r\n");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "style", "background-color: white;");
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "style", "padding: 0 0.5rem 0.5rem 0.5rem;");
            builder.OpenElement(17, "button");
            builder.AddAttribute(18, "class", "btn btn-cancel");
            builder.AddAttribute(19, "style", "display: inline; font-size: .8rem;");
            // A Blazor callback, so a click runs CloseModal and raises Close on the parent.
            builder.AddAttribute(20, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseModal));
            builder.OpenElement(22, "div");
            builder.AddContent(24, Lang["customer_card_back"].Value);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(25, "\r\n\t\t");
            builder.OpenElement(26, "button");
            builder.AddAttribute(27, "class", "btn btn-primary");
            builder.AddAttribute(28, "type", "submit");
            builder.AddAttribute(29, "style", "float: right; display: inline; font-size: .8rem;");
            // A plain string attribute rather than a callback, so the browser calls a global
            // submit() function and no method here runs on this click.
            builder.AddAttribute(30, "onclick", "submit()");
            builder.OpenElement(32, "div");
            builder.AddContent(34, Lang["customer_card_add_card"].Value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            if (cardSaveDisplay)
            {
                builder.OpenElement(35, "div");
                builder.AddContent(37, Lang["customer_card_saved"].Value);
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }
}
