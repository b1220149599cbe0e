/*
 * Builds a card form with cardholder name and ZIP inputs, an iframe, an Add Card button and an
 * optional error label, all using localized text. Script calls the static TunlCardActions, which
 * forwards through the delegate of the most recently initialized instance to Save. The Add Card
 * button runs a page-level submitTunl() function, and the name and ZIP inputs have no binding, so
 * this component never reads them.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Zenlaria.Shared.Api.Models.CardProcessing.Tunl;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Customer.Cards
{
    public class TunlComp : ComponentBase
    {
        private static Func<string, Task> tunlCardAction;
        /// <summary>
        /// Holds the iframe address copied once from Response; starts empty.
        /// </summary>
        private string iframeUrl = string.Empty;
        private string errorMsg;

        [Parameter]
        public string ErrMsg { get; set; }

        [Parameter]
        public EventCallback<string> Save { get; set; }

        [Parameter]
        public TunlIframeUrlResponse Response { get; set; }

        [Parameter]
        public string PreferredProcessor { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        [JSInvokable]
        public static async Task TunlCardActions(string data)
        {
            await tunlCardAction(data);
        }

        protected override async Task OnInitializedAsync()
        {
            // Read only at initialization, so a later Response from the parent does not change the
            // iframe, and Response must be non-null here or this line throws.
            iframeUrl = Response.Url;
            tunlCardAction = TunlCardAction;
        }

        private async Task TunlCardAction(string data)
        {
            await Save.InvokeAsync(data);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "omnia-pay-main");
            builder.OpenElement(3, "label");
            builder.AddAttribute(4, "class", "field-label");
            builder.AddContent(6, Lang["omnia_pay_card_holder_name"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(7, "\r\n\t");
            builder.OpenElement(8, "input");
            builder.AddAttribute(9, "name", "cardholdername");
            builder.AddAttribute(10, "placeholder", Lang["omnia_pay_first_last"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(12, "\r\n\t");
            builder.OpenElement(13, "label");
            builder.AddAttribute(14, "class", "field-label");
            builder.AddContent(16, Lang["omnia_pay_zip"].Value);
            builder.CloseElement();
            // The ZIP input is static markup with a literal placeholder, unlike the localized
            // placeholder on the name input.
            builder.AddMarkupContent(17, "\r\n\t<input name=\"zip\" placeholder=\"00000\">\r\n\r\n\t");
            builder.OpenElement(18, "iframe");
            builder.AddAttribute(19, "class", "iframe");
            builder.AddAttribute(20, "id", "iframeTunl");
            builder.AddAttribute(21, "src", iframeUrl);
            builder.CloseElement();
            builder.AddMarkupContent(23, "\r\n\t");
            builder.OpenElement(24, "button");
            builder.AddAttribute(25, "class", "add-button");
            // A plain string attribute, so the click goes to browser script and not to any method
            // here.
            builder.AddAttribute(26, "onclick", "submitTunl()");
            builder.AddAttribute(27, "type", "button");
            builder.AddContent(29, Lang["customer_card_add_card"].Value);
            builder.CloseElement();
            // An empty, null or whitespace-only ErrMsg renders no label; any other text is shown
            // as it is.
            if (!string.IsNullOrWhiteSpace(ErrMsg))
            {
                builder.OpenElement(30, "label");
                builder.AddAttribute(31, "class", "error-label");
                builder.AddContent(33, ErrMsg);
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }
}
