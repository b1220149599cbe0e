/*
 * Renders a hidden form that posts a card check to an external payment page, and raises Open once
 * the form exists in the page. The inputs with ids are rendered without values and the form is not
 * visible, so their values and the submit have to come from outside this component, after Open has
 * been raised.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace Zenlaria.App.Components.Customer.Cards
{
    public class PlugNPayComp : ComponentBase
    {
        [Parameter]
        public EventCallback Open { get; set; }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Only the first render raises Open; later renders skip both it and the base call.
            if (firstRender == true)
            {
                await Open.InvokeAsync();
                await base.OnAfterRenderAsync(firstRender);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The fixed fields request a checkcard transaction for a set amount with JSON
            // responses; the ids on pt_gateway_account, pt_order_id, pb_response_url and
            // plugnpay-submit let outside code find those elements.
            builder.AddMarkupContent(0, "<div><form method=\"POST\" action=\"https://pay1.plugnpay.com/pay/\" style=\"text-align: center; visibility: hidden;\"><input type=\"hidden\" name=\"pt_gateway_account\" id=\"pt_gateway_account\" value>\r\n        <input type=\"hidden\" name=\"pt_currency\" value=\"BZD\">\r\n        <input type=\"hidden\" name=\"pt_transaction_type\" value=\"checkcard\">\r\n        <input type=\"hidden\" name=\"pt_order_id\" id=\"pt_order_id\" value>\r\n        <input type=\"hidden\" name=\"pt_transaction_amount\" value=\"1.00\">\r\n        <input type=\"hidden\" name=\"pt_billing_country\" value=\"BZ\">\r\n        <input type=\"hidden\" name=\"pb_response_message_type\" value=\"json\">\r\n        <input type=\"hidden\" name=\"pb_response_parse_type\" value=\"json\">\r\n        <input type=\"hidden\" name=\"pb_response_url\" id=\"pb_response_url\" value>\r\n        <button type=\"submit\" id=\"plugnpay-submit\" class=\"submit-button\">Add Card</button></form></div>");
        }
    }
}
