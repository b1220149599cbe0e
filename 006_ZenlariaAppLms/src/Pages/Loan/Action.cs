/*
 * Loan page routed by a header id that sets a browser title built from a fixed label plus that id,
 * clears the layout loader, and renders the title with a heading.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor.Components;
using Zenlaria.App.Lms.Shared;
using Zenlaria.App.Components.Models;

namespace Zenlaria.App.Lms.Pages.Loan
{
    [Route("/loannew/action/{HdrId}")]
    public class Action : ComponentBase
    {
        [Inject] private Core.SessionContext SessionContext { get; set; }
        [CascadingParameter] private MainLayout Layout { get; set; }
        /// <summary>
        /// Taken from the route segment with no type constraint, so any text is accepted.
        /// </summary>
        [Parameter] public string HdrId { get; set; } = string.Empty;
        private string PageTitle { get; set; } = string.Empty;

        private bool Display { get; set; }

        /// <summary>
        /// Runs synchronously, so Display is already true on the first render and the loader is
        /// cleared at once.
        /// </summary>
        protected override void OnInitialized()
        {
            PageTitle = "Customer Name - " + HdrId;
            Display = true;
            Layout.ClearLoader();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Display)
            {
                builder.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(0);
                builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder =>
                {
                    titleBuilder.AddContent(2, PageTitle);
                }));
                builder.CloseComponent();
                builder.AddMarkupContent(3, "\r\n    ");
                builder.AddMarkupContent(4, "<h3>Loan Details</h3>");
            }
        }
    }
}
