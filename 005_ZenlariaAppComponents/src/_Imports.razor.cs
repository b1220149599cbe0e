using System.Net.Http;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Zenlaria.App.Components.Services;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components
{
    public partial class _Imports {
    }
}
