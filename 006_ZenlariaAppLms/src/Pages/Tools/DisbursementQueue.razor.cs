/*
 * Routes to a page that renders a DisbursementQueueList component with no parameters, once
 * OnInitialized has marked the layout as a Blazor page and set Display.
 */
namespace Zenlaria.App.Lms.Pages.Tools
{
    using Zenlaria.App.Components.Tools;
    using Zenlaria.App.Lms.Shared;

    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Zenlaria.Shared.Api.Models.ResourceFiles;
    using Microsoft.Extensions.Localization;

    /// <summary>
    /// Represents a DisbursementQueue Page.
    /// </summary>
    [Route("/tools/disbursementqueue/")]
    public class DisbursementQueue() : ComponentBase
    {
        [CascadingParameter]
        private MainLayout Layout { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Localizer { get; set; }

        private bool Display { get; set; }

        /// <inheritdoc />
        protected override void OnInitialized()
        {
            // Needs an enclosing MainLayout cascaded in; the loader wraps only the synchronous
            // setup, and the finally clears it even if setup throws.
            this.Layout.ShowLoader();
            base.OnInitialized();

            try
            {
                this.Layout.IsBlazorPage = true;
                this.Display = true;
            }
            finally
            {
                this.Layout.ClearLoader();
            }
        }

        /// <inheritdoc />
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Nothing renders until OnInitialized has set Display, and when it has, the list
            // component gets its own frame with no attributes.
            if (this.Display)
            {
                __builder.OpenComponent<DisbursementQueueList>(0);
                __builder.CloseComponent();
            }
        }
    }
}
