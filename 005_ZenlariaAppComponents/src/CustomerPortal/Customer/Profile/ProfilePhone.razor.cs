/*
 * Renders a customer's phone numbers as one card each. A card shows the phone type with a
 * localized primary marker and the number as formatted by FormatPhoneNumber. FormatPhoneNumber
 * turns ten-digit numbers into a grouped layout and returns any other input as it came. Display,
 * set by OnInitializedAsync, switches the view from a spinner to the cards.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

namespace Zenlaria.App.Components.CustomerPortal.Customer.Profile
{
    public class ProfilePhone : ComponentBase
    {
        #region Paramters

        [Parameter]
        public string ModeId { get; set; }

        [Parameter]
        public IEnumerable<CustomerPhone> Phones { get; set; }

        #endregion

        #region Injections

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// True shows the phone cards and false shows the spinner; it is set only in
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

        /// <summary>
        /// Removes every non-digit character and formats only when exactly ten digits remain;
        /// "555.123.4567" becomes "(555) 123-4567", while "+1 555 123 4567" has eleven digits and
        /// is returned unchanged. A null phoneNumber throws from Where.
        /// </summary>
        public string FormatPhoneNumber(string phoneNumber)
        {
            var digitsOnly = new string(phoneNumber.Where(char.IsDigit).ToArray());

            if (digitsOnly.Length == 10)
            {
                return $"({digitsOnly.Substring(0, 3)}) {digitsOnly.Substring(3, 3)}-{digitsOnly.Substring(6, 4)}";
            }

            // Any other digit count, including zero for an empty string, returns the original
            // input with its punctuation rather than the digits-only copy.
            return phoneNumber;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            const string scope = "b-pvgec6wrmp";

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");
            builder.AddAttribute(2, scope);
            if (Display)
            {
                // Phones must be non-null once Display is true, since foreach over null throws; an
                // empty sequence renders only the outer div.
                foreach (CustomerPhone phone in Phones)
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
                    builder.AddContent(14, phone.Type);
                    builder.CloseElement();
                    // Only true adds the marker; false, or null where the property allows it,
                    // leaves the type alone.
                    if (phone.IsPrimary == true)
                    {
                        builder.OpenElement(15, "span");
                        builder.AddAttribute(16, scope);
                        // The leading non-breaking space keeps the "(primary)" marker on the same
                        // line as the phone type.
                        builder.AddContent(17, "\u00A0(");
                        builder.AddContent(18, Lang["primary"].Value);
                        builder.AddContent(19, ")");
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.AddMarkupContent(20, "\r\n                    ");

                    builder.OpenElement(21, "div");
                    builder.AddAttribute(22, "fxFlex");
                    builder.AddAttribute(23, scope);
                    builder.AddContent(24, FormatPhoneNumber(phone.Number));
                    builder.CloseElement();

                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            else
            {
                builder.AddMarkupContent(25, "<div class=\"fa-10x\" b-pvgec6wrmp><i class=\"fas fa-spinner fa-spin\" b-pvgec6wrmp></i></div>");
            }
            builder.CloseElement();
        }
        #endregion
    }
}
