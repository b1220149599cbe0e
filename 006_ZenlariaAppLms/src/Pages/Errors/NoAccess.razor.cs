/*
 * Routed page at /errors/no-access that renders a fixed, non-interactive notice in red with a
 * cancel icon, telling the user they cannot access the page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Zenlaria.App.Lms.Pages.Errors
{
    [Microsoft.AspNetCore.Components.Route("/errors/no-access")]
    public class NoAccess : Microsoft.AspNetCore.Components.ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The markup holds no bound values, so it goes out as a single markup frame and never
            // changes between renders.
            builder.AddMarkupContent(0, "<div class=\"container\"><div style=\"color :red;padding-top:200px;padding-left:350px;font-size:xx-large\"><div style=\"float :left; width:50px\"><i class=\"k-icon k-i-cancel-outline\" style=\"font-size:64px\"></i></div>\r\n\t\t<div style=\"float:left;padding-left:25px\"><p>You do not have access to this page</p></div></div></div>");
        }
    }
}
