/*
 * Shows a card-entry page in an iframe loaded from IframeUrl and passes back whatever string
 * script reports, through Save. Script calls the static OmniaPayCardActions, which runs the
 * delegate set by the last instance to initialize.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace Zenlaria.App.Components.Customer.Cards
{
    public class OmniaPayComp : ComponentBase
    {
        /// <summary>
        /// Static, so all instances share it and each initialization replaces it; it is null until
        /// the first instance initializes.
        /// </summary>
        private static Func<string, Task> omniaPayCardAction;

        [Parameter]
        public EventCallback<string> Save { get; set; }

        [Parameter]
        public string IframeUrl { get; set; }

        [Parameter]
        public string PreferredProcessor { get; set; }

        [JSInvokable]
        public static async Task OmniaPayCardActions(string data)
        {
            await omniaPayCardAction(data);
        }

        protected override async Task OnInitializedAsync()
        {
            omniaPayCardAction = OmniaPayCardAction;
        }

        private async Task OmniaPayCardAction(string data)
        {
            await Save.InvokeAsync(data);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "omnia-pay-main");
            builder.OpenElement(3, "iframe");
            builder.AddAttribute(4, "id", "addCardIframe");
            // Read again on every render, so a new IframeUrl from the parent changes the iframe's
            // address.
            builder.AddAttribute(5, "src", IframeUrl);
            builder.AddAttribute(6, "style", "border: none; min-height: 325px; margin-top: .5rem; width: 100%;");
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
