/*
 * Shows an iframe from IframeUrl and hands card data reported by script to the parent. The static
 * SaveRepayCard receives the data already deserialized as RepayData and passes it through the
 * delegate of the last initialized instance to SaveCard.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Zenlaria.Shared.Api.Models.CardProcessing.Repay;

namespace Zenlaria.App.Components.Customer.Cards
{
    public class RepayComp : ComponentBase
    {
        /// <summary>
        /// One static slot for all instances; each initialization replaces it, and it stays null
        /// until the first one.
        /// </summary>
        private static Func<RepayData, Task> saveCardAction;

        [Parameter]
        public EventCallback<RepayData> SaveCard { get; set; }

        [Parameter]
        public string IframeUrl { get; set; }

        [JSInvokable]
        public static async Task SaveRepayCard(RepayData repayData)
        {
            await saveCardAction(repayData);
        }

        protected override async Task OnInitializedAsync()
        {
            saveCardAction = SaveCardCall;
        }

        private async Task SaveCardCall(RepayData repayData)
        {
            await SaveCard.InvokeAsync(repayData);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "iframe");
            builder.AddAttribute(1, "id", "repayframe");
            builder.AddAttribute(2, "src", IframeUrl);
            builder.AddAttribute(3, "style", "position: relative; height: 100%; width: 100%;");
            builder.CloseElement();
        }
    }
}
