/*
 * Blazor page at /workflow/queue that checks the current user's access, then renders a localized
 * heading and the WorkflowQueue component with filters shown. OnInitializedAsync loads the user
 * and either redirects to the no-access page or sets Display, which BuildRenderTree reads to
 * decide whether to render anything.
 */
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.ResourceFiles;
using Zenlaria.Shared.Api.Models.User;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.Linq;
using System.Threading.Tasks;
using Zenlaria.App.Lms.Shared;
using Zenlaria.App.Components.Workflow.Components.Queue;

namespace Zenlaria.App.Lms.Pages.Workflow
{
    [Route("/workflow/queue")]
    public class Queue : ComponentBase
    {
        [Inject]
        private IUserService UserService { get; set; }
        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }
        [Inject]
        private NavigationManager NavigationManager { get; set; }

        [CascadingParameter]
        private MainLayout Layout { get; set; }

        /// <summary>
        /// Stays false until the access check passes, so nothing renders while the user loads or
        /// after a redirect.
        /// </summary>
        private bool Display { get; set; }

        private User User { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // The loader is cleared in the finally block, so it is removed even when GetUser
            // throws or the user is redirected.
            Layout.ShowLoader();
            try
            {
                Layout.IsBlazorPage = true;
                User = await UserService.GetUser();
                // Either membership in workflow_queue_edit_workflow or IsZenlariaUser is enough to
                // see the page.
                if (!User.Groups.Any(x => x.Name == "workflow_queue_edit_workflow") && !User.IsZenlariaUser)
                {
                    NavigationManager.NavigateTo("errors/no-access");
                    return;
                }
                Display = true;
            }
            finally { Layout.ClearLoader(); }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Display)
            {
                return;
            }

            builder.OpenElement(0, "h3");
            builder.AddAttribute(1, "class", "component-title-header");
            builder.AddContent(2, Lang["workflow_queue"].Value);
            builder.CloseElement();
            builder.OpenComponent<WorkflowQueue>(3);
            // A null UserId is passed on as its type's default value.
            builder.AddComponentParameter(4, "UserId", User.UserId.GetValueOrDefault());
            builder.AddComponentParameter(5, "ShowFilters", true);
            builder.CloseComponent();
        }
    }
}
