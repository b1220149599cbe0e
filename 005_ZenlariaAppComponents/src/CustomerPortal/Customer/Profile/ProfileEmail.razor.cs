/*
 * Renders one card that holds the customer's email address in a span. OnInitializedAsync sets
 * Display to true and requests a re-render, and until then BuildRenderTree shows a spinner. The
 * same scope attribute is placed on each element and written into the spinner markup string.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.CustomerPortal.Customer.Profile
{
    public class ProfileEmail : ComponentBase
    {
        #region Paramters

        [Parameter]
        public string ModeId { get; set; }

        [Parameter]
        public string Email { get; set; }

        #endregion

        #region Injections

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Chooses between the email card and the spinner; only OnInitializedAsync sets it.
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
            const string scope = "b-jcgn024vfg";

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");
            builder.AddAttribute(2, scope);
            if (Display)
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
                // Email must be non-null once Display is true, because calling ToString on null
                // throws; an empty string renders an empty span.
                builder.AddContent(14, Email.ToString());
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
            }
            else
            {
                builder.AddMarkupContent(15, "<div class=\"fa-10x\" b-jcgn024vfg><i class=\"fas fa-spinner fa-spin\" b-jcgn024vfg></i></div>");
            }
            builder.CloseElement();
        }

        #endregion
    }
}
