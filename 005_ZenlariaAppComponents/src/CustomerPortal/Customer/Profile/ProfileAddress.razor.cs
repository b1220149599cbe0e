/*
 * Renders a customer's addresses as a list of cards, one for each entry in Addresses. Each card
 * shows the two street lines on one row and city, state and zip on the next. OnInitializedAsync
 * sets Display to true and asks for a re-render, and BuildRenderTree reads Display to choose
 * between the cards and a spinner placeholder. The same scope attribute is added to every element
 * and also appears inside the spinner markup string, so the two must stay identical.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

namespace Zenlaria.App.Components.CustomerPortal.Customer.Profile
{
    public class ProfileAddress : ComponentBase
    {
        #region Paramters

        [Parameter]
        public string ModeId { get; set; }

        [Parameter]
        public IEnumerable<CustomerAddress> Addresses { get; set; }

        #endregion

        #region Injections

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Chooses between the address cards (true) and the spinner (false); only
        /// OnInitializedAsync sets it.
        /// </summary>
        private bool Display { get; set; }

        #endregion

        #region Methods

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            // Set after the base initialization has completed, so the next render lists the
            // addresses instead of the spinner.
            Display = true;
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            const string scope = "b-fy9rhn8ozg";

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");
            builder.AddAttribute(2, scope);
            if (Display)
            {
                // Addresses must be non-null once Display is true, because foreach over null
                // throws; an empty sequence leaves the outer div with no cards. The fixed sequence
                // numbers repeat on every pass, which is how the renderer matches each card
                // against its previous render.
                foreach (CustomerAddress address in Addresses)
                {
                    builder.OpenElement(3, "div");
                    builder.AddAttribute(4, "class", "profile-component-card");
                    builder.AddAttribute(5, scope);

                    builder.OpenElement(6, "div");
                    builder.AddAttribute(7, "class", "profile-component-card-content");
                    builder.AddAttribute(8, scope);

                    builder.OpenElement(9, "div");
                    builder.AddAttribute(10, "fxFlex");
                    builder.AddAttribute(11, scope);
                    // The two address lines are joined by a single space, so an empty second line
                    // leaves a trailing space inside the div.
                    builder.AddContent(12, address.AddressLine1);
                    builder.AddContent(13, " ");
                    builder.AddContent(14, address.AddressLine2);
                    builder.CloseElement();

                    builder.AddMarkupContent(15, "\r\n                    ");

                    builder.OpenElement(16, "div");
                    builder.AddAttribute(17, "fxFlex");
                    builder.AddAttribute(18, scope);
                    builder.AddContent(19, address.City);
                    builder.AddContent(20, ", ");
                    builder.AddContent(21, address.State);
                    builder.AddContent(22, " ");
                    builder.AddContent(23, address.Zip);
                    builder.CloseElement();

                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            else
            {
                builder.AddMarkupContent(24, "<div class=\"fa-10x\" b-fy9rhn8ozg><i class=\"fas fa-spinner fa-spin\" b-fy9rhn8ozg></i></div>");
            }
            builder.CloseElement();
        }

        #endregion
    }
}
