/*
 * Hosts a card form that outside script builds inside an empty div, and passes the card result
 * back to the parent. Script calls the static FinixCardActions, which runs the delegate stored by
 * the most recently initialized instance, and that instance raises Save with the string unchanged.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace Zenlaria.App.Components.Customer.Cards
{
    public class FinixComp : ComponentBase
    {
        /// <summary>
        /// Shared by every instance and overwritten by each OnInitializedAsync, so a callback
        /// reaches only the most recently initialized component.
        /// </summary>
        private static Func<string, Task> finixCardAction;

        [Parameter]
        public EventCallback<string> Save { get; set; }

        [Parameter]
        public string IframeUrl { get; set; }

        [Parameter]
        public string PreferredProcessor { get; set; }

        [JSInvokable]
        public static async Task FinixCardActions(string data)
        {
            await finixCardAction(data);
        }

        protected override async Task OnInitializedAsync()
        {
            finixCardAction = FinixCardAction;
        }

        private async Task FinixCardAction(string data)
        {
            await Save.InvokeAsync(data);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Every style rule is scoped under omniaPayIframeDiv, so it only affects content
            // placed inside that div; the !important flags let the button rules win over competing
            // rules.
            builder.AddMarkupContent(0, "<style type=\"text/css\">\r\n\t#omniaPayIframeDiv #finix-form-container #finix-submit-button {\r\n\t\tbackground-color: #4883C2 !important;\r\n\t\theight: 2rem !important;\r\n\t\tline-height: revert !important;\r\n\t\tborder-radius: 4px !important;\r\n\t\tmargin: .5rem 0 0 0;\r\n\t}\r\n\r\n\t#omniaPayIframeDiv #finix-form-container .field-holder {\r\n\t\tmargin: .25rem 0;\r\n\t}\r\n\r\n\t#omniaPayIframeDiv #finix-form-container .field {\r\n\t\theight: 2rem;\r\n\t}\r\n\r\n\t#omniaPayIframeDiv #finix-form-container .field-array .field-holder {\r\n\t\tmargin: 0;\r\n\t}\r\n</style>\r\n\r\n<div id=\"omniaPayIframeDiv\" style=\"border: none; margin: 1rem;\"></div>");
        }
    }
}
