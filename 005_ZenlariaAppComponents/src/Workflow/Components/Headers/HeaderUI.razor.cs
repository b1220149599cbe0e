using Microsoft.AspNetCore.Components;

namespace Zenlaria.App.Components.Workflow.Components.Headers;
public partial class HeaderUI : WorkflowComponentUI
{
}
