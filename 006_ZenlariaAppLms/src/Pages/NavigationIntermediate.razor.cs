/*
 * Forwards /nav/{*PageRoute} to PageRoute with the current query string, but only when it resolves
 * to the app's own scheme and host; anything else goes to the base URI.
 */
using System;
using Microsoft.AspNetCore.Components;

namespace Zenlaria.App.Lms.Pages;

[Route("/nav/{*PageRoute}")]
public class NavigationIntermediate : ComponentBase
{
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    [Parameter] public string PageRoute { get; set; } = string.Empty;

    protected override void OnInitialized()
    {
        base.OnInitialized();

        var target = PageRoute + new Uri(NavigationManager.Uri).Query;
        var baseUri = new Uri(NavigationManager.BaseUri);
        var targetUri = NavigationManager.ToAbsoluteUri(target);

        // For example, "reports/x" with ?a=1 resolves on the app's host and is kept. A tail that
        // is an absolute address on another host compares unequal and is replaced.
        if (Uri.Compare(targetUri, baseUri, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) != 0)
        {
            target = NavigationManager.BaseUri;
        }

        NavigationManager.NavigateTo(target);
    }
}
