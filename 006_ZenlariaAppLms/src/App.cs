/*
 * Builds the app's routing tree by hand. The router scans this assembly for routable pages and
 * renders a match inside MainLayout, then moves focus to the page's first h1 after navigation.
 * When no route matches, it renders the CatchAll page inside EmptyLayout.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Zenlaria.App.Lms.Pages;
using Zenlaria.App.Lms.Shared;

namespace Zenlaria.App.Lms;

public class App : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed constants that the renderer uses to diff this tree between
        // renders, so each must stay unique and keep its place in source order.
        builder.OpenComponent<Router>(0);
        builder.AddComponentParameter(1, "AppAssembly", typeof(App).Assembly);
        builder.AddComponentParameter(2, "Found", (RenderFragment<RouteData>)(routeData => routeBuilder =>
        {
            routeBuilder.OpenComponent<RouteView>(3);
            routeBuilder.AddComponentParameter(4, "RouteData", routeData);
            routeBuilder.AddComponentParameter(5, "DefaultLayout", typeof(MainLayout));
            routeBuilder.CloseComponent();

            routeBuilder.OpenComponent<FocusOnNavigate>(6);
            routeBuilder.AddComponentParameter(7, "RouteData", routeData);
            routeBuilder.AddComponentParameter(8, "Selector", "h1");
            routeBuilder.CloseComponent();
        }));
        builder.AddComponentParameter(9, "NotFound", (RenderFragment)(notFoundBuilder =>
        {
            notFoundBuilder.OpenComponent<LayoutView>(10);
            notFoundBuilder.AddComponentParameter(11, "Layout", typeof(EmptyLayout));
            notFoundBuilder.AddComponentParameter(12, "ChildContent", (RenderFragment)(layoutBuilder =>
            {
                layoutBuilder.OpenComponent<CatchAll>(13);
                layoutBuilder.CloseComponent();
            }));
            notFoundBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
