/*
 * Renders nothing and moves the current address under the /classic/ prefix, where the Index page's
 * catch-all route picks it up.
 */
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Lms.Core;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Zenlaria.Shared.Api.Models.ResourceFiles;
using System.Text.Json;
using Zenlaria.App.Lms.Shared;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.JSInterop;
using Zenlaria.App.Lms.Models;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Models;
using System.Net.Http;
using Microsoft.Extensions.Configuration;

namespace Zenlaria.App.Lms.Pages;

public class CatchAll : ComponentBase
{
    [Inject] NavigationManager _navigationManager { get; set; }

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {

    }
    protected override async Task OnInitializedAsync()
    {
        var classicLmsUrl = "/classic/" + _navigationManager.Uri.Replace(_navigationManager.BaseUri, "");
        _navigationManager.NavigateTo(classicLmsUrl, false);
    }
}
