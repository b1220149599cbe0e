/*
 * Renders a customer's bank accounts as one card each. A card shows the bank name, a localized
 * primary marker on the primary account, and the masked account number followed by the account
 * type. OnInitializedAsync sets Display to true and requests a re-render, and BuildRenderTree
 * shows a spinner while Display is false. Every element carries the same scope attribute that is
 * written literally into the spinner markup.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

namespace Zenlaria.App.Components.CustomerPortal.Customer.Profile
{
    public class ProfileBank : ComponentBase
    {
        #region Paramters

        [Parameter]
        public string ModeId { get; set; }

        [Parameter]
        public IEnumerable<CustomerBank> Banks { get; set; }

        #endregion

        #region Injections

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// True shows the bank cards and false shows the spinner; it is set only in
        /// OnInitializedAsync.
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
            const string scope = "b-a9zc9ikxes";

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");
            builder.AddAttribute(2, scope);
            if (Display)
            {
                // Banks must be non-null once Display is true, since foreach over null throws; an
                // empty sequence renders only the outer div.
                foreach (CustomerBank bank in Banks)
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
                    builder.OpenElement(12, "span");
                    builder.AddAttribute(13, scope);
                    builder.AddContent(14, bank.Name);
                    builder.CloseElement();
                    // Only a value of true adds the marker; false, or null where the property
                    // allows it, renders the name alone.
                    if (bank.IsPrimary == true)
                    {
                        builder.OpenElement(15, "span");
                        builder.AddAttribute(16, scope);
                        builder.AddContent(17, " (");
                        // The marker text is looked up under the resource key "primary", so a bank
                        // named Checking renders as "Checking (" + that text + ")".
                        builder.AddContent(18, Lang["primary"].Value);
                        builder.AddContent(19, ")");
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.AddMarkupContent(20, "\r\n                    ");

                    builder.OpenElement(21, "div");
                    builder.AddAttribute(22, "fxFlex");
                    builder.AddAttribute(23, scope);
                    builder.OpenElement(24, "span");
                    builder.AddAttribute(25, scope);
                    // The masked number is shown exactly as supplied, with no masking done here,
                    // and is followed by a space and the account type.
                    builder.AddContent(26, bank.AccountNumberMasked);
                    builder.AddContent(27, " ");
                    builder.AddContent(28, bank.Type);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            else
            {
                builder.AddMarkupContent(29, "<div class=\"fa-10x\" b-a9zc9ikxes><i class=\"fas fa-spinner fa-spin\" b-a9zc9ikxes></i></div>");
            }
            builder.CloseElement();
        }

        #endregion
    }
}
