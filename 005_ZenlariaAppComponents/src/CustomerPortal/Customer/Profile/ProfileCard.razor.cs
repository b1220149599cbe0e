/*
 * Renders credit cards as a run of top-level card-content blocks, one for each entry in Cards.
 * Each block shows the card type in bold and the masked number in bold, plus an expiry when both
 * of its parts are set. No wrapping component div is emitted, so an empty Cards renders nothing at
 * all and the spinner sits directly inside the parent. Display starts false, is set to true by
 * OnInitializedAsync, and chooses between the cards and the spinner.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

namespace Zenlaria.App.Components.CustomerPortal.Customer.Profile
{
    public class ProfileCard : ComponentBase
    {
        #region Paramters

        [Parameter]
        public string ModeId { get; set; }

        [Parameter]
        public IEnumerable<CustomerCreditCard> Cards { get; set; }

        #endregion

        #region Injections

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Chooses between the card blocks and the spinner; OnInitializedAsync is the only place it
        /// is set.
        /// </summary>
        private bool Display { get; set; }

        #endregion

        #region Methods

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            Display = true;
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            const string scope = "b-dmf4h0m7ju";

            if (Display)
            {
                // Cards must be non-null once Display is true, since foreach over null throws.
                foreach (CustomerCreditCard card in Cards)
                {
                    builder.OpenElement(0, "div");
                    builder.AddAttribute(1, "class", "profile-component-card-content");
                    builder.AddAttribute(2, scope);

                    builder.OpenElement(3, "div");
                    builder.AddAttribute(4, "fxFlex");
                    builder.AddAttribute(5, scope);
                    builder.OpenElement(6, "span");
                    builder.AddAttribute(7, scope);
                    builder.OpenElement(8, "b");
                    builder.AddAttribute(9, scope);
                    builder.AddContent(10, card.CardType);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.AddMarkupContent(11, "\r\n            ");

                    builder.OpenElement(12, "div");
                    builder.AddAttribute(13, "fxFlex");
                    builder.AddAttribute(14, scope);
                    builder.OpenElement(15, "span");
                    builder.AddAttribute(16, scope);
                    builder.OpenElement(17, "b");
                    builder.AddAttribute(18, scope);
                    builder.AddContent(19, card.AccountNumberMasked);
                    builder.CloseElement();
                    builder.CloseElement();
                    // A zero in either the month or the year hides the whole "Exp." span rather
                    // than showing a partial date.
                    if (card.ExpirationMonth > 0u && card.ExpirationYear > 0u)
                    {
                        // The modulo 100 keeps the last two digits and "00" pads with a zero, so
                        // month 3 and year 2027 become "03" and "27" and render as " Exp. 03/27".
                        string month = (card.ExpirationMonth % 100).ToString("00");
                        string year = (card.ExpirationYear % 100).ToString("00");

                        builder.OpenElement(20, "span");
                        builder.AddAttribute(21, scope);
                        builder.AddContent(22, " Exp. ");
                        builder.AddContent(23, month + "/" + year);
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.CloseElement();
                }
            }
            else
            {
                builder.AddMarkupContent(24, "<div class=\"fa-10x\" b-dmf4h0m7ju><i class=\"fas fa-spinner fa-spin\" b-dmf4h0m7ju></i></div>");
            }
        }

        #endregion
    }
}
