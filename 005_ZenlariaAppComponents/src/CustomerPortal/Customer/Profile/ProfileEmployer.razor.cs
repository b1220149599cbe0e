/*
 * Renders a customer's employers as one card each. A card shows the employer name in bold with a
 * localized primary marker, then labeled rows for pay amount, pay frequency and last pay date.
 * Labels come from the localizer by resource key and are followed by a colon and two non-breaking
 * spaces. The amount and date are always formatted with the en-US culture, while the labels follow
 * the localizer. Display, set by OnInitializedAsync, switches the view from a spinner to the
 * cards.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.Globalization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

namespace Zenlaria.App.Components.CustomerPortal.Customer.Profile
{
    public class ProfileEmployer : ComponentBase
    {
        #region Paramters

        [Parameter]
        public string ModeId { get; set; }

        [Parameter]
        public IEnumerable<CustomerEmployer> Employers { get; set; }

        #endregion

        #region Injections

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// True shows the employer cards and false shows the spinner; OnInitializedAsync is the
        /// only place it is set.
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
            const string scope = "b-s6vngwf5ci";

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");
            builder.AddAttribute(2, scope);
            if (Display)
            {
                // Employers must be non-null once Display is true, since foreach over null throws;
                // an empty sequence renders only the outer div.
                foreach (CustomerEmployer employer in Employers)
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
                    builder.OpenElement(14, "b");
                    builder.AddAttribute(15, scope);
                    builder.AddContent(16, employer.Name);
                    builder.CloseElement();
                    builder.CloseElement();
                    // The non-breaking space that opens the marker keeps it on the same line as
                    // the name, so a primary employer reads as the name followed by "(" + the
                    // "primary" text + ")".
                    if (employer.IsPrimaryEmp)
                    {
                        builder.OpenElement(17, "span");
                        builder.AddAttribute(18, scope);
                        builder.AddContent(19, "\u00A0");
                        builder.OpenElement(20, "b");
                        builder.AddAttribute(21, scope);
                        builder.AddContent(22, "(");
                        builder.AddContent(23, Lang["primary"].Value);
                        builder.AddContent(24, ")");
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.AddMarkupContent(25, "\r\n                    ");

                    builder.OpenElement(26, "div");
                    builder.AddAttribute(27, "fxFlex");
                    builder.AddAttribute(28, scope);
                    builder.OpenElement(29, "span");
                    builder.AddAttribute(30, "class", "label");
                    builder.AddAttribute(31, scope);
                    // Each label is looked up by its resource key; the colon and two non-breaking
                    // spaces after it keep the label visually separated from its value.
                    builder.AddContent(32, Lang["pay_amount"].Value);
                    builder.AddContent(33, ":\u00A0\u00A0");
                    builder.CloseElement();
                    builder.AddMarkupContent(34, "\r\n                        ");
                    builder.OpenElement(35, "span");
                    builder.AddAttribute(36, "class", "value");
                    builder.AddAttribute(37, scope);
                    // Currency format "C" with en-US gives a dollar sign, comma grouping and two
                    // decimals, so 1234.5 renders as "$1,234.50" whatever the user's culture is.
                    builder.AddContent(38, employer.PayAmount.ToString("C", new CultureInfo("en-US")));
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.AddMarkupContent(39, "\r\n                    ");

                    builder.OpenElement(40, "div");
                    builder.AddAttribute(41, "fxFlex");
                    builder.AddAttribute(42, scope);
                    builder.OpenElement(43, "span");
                    builder.AddAttribute(44, "class", "label");
                    builder.AddAttribute(45, scope);
                    builder.AddContent(46, Lang["pay_frequency"].Value);
                    builder.AddContent(47, ":\u00A0\u00A0");
                    builder.CloseElement();
                    builder.AddMarkupContent(48, "\r\n                        ");
                    builder.OpenElement(49, "span");
                    builder.AddAttribute(50, "class", "value");
                    builder.AddAttribute(51, scope);
                    // The pay frequency is shown exactly as supplied, with no formatting or
                    // localization.
                    builder.AddContent(52, employer.PayFrequency);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.AddMarkupContent(53, "\r\n                    ");

                    builder.OpenElement(54, "div");
                    builder.AddAttribute(55, "fxFlex");
                    builder.AddAttribute(56, scope);
                    builder.OpenElement(57, "span");
                    builder.AddAttribute(58, "class", "label");
                    builder.AddAttribute(59, scope);
                    builder.AddContent(60, Lang["last_paydate"].Value);
                    builder.AddContent(61, ":\u00A0\u00A0");
                    builder.CloseElement();
                    // The label is always rendered, but the value span appears only when a date is
                    // present, so a missing date shows the label with nothing after it.
                    if (employer.LastPaydate.HasValue)
                    {
                        builder.OpenElement(62, "span");
                        builder.AddAttribute(63, "class", "value");
                        builder.AddAttribute(64, scope);
                        // "d" with en-US is the short date pattern M/d/yyyy, which does not pad
                        // the month or day with zeros.
                        builder.AddContent(65, employer.LastPaydate?.ToString("d", new CultureInfo("en-US")));
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            else
            {
                builder.AddMarkupContent(66, "<div class=\"fa-10x\" b-s6vngwf5ci><i class=\"fas fa-spinner fa-spin\" b-s6vngwf5ci></i></div>");
            }
            builder.CloseElement();
        }

        #endregion
    }
}
