/*
 * Three routed pages that host the shared workflow definition components inside MainLayout: a
 * list, an editor for a new definition and an editor for an existing one. The list page turns a
 * chosen controller type hash code into the new-definition route, whose int segment is passed on
 * to the editor. Both editors return to the list on a valid submit or on cancel. When initialized,
 * each page marks the cascading layout as a Blazor page and clears its loader, so a MainLayout
 * cascading value must be present.
 */
namespace Zenlaria.App.Lms.Pages.Workflow
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Zenlaria.App.Components.WorkflowDefinitions;
    using Zenlaria.App.Lms.Shared;

    [Microsoft.AspNetCore.Components.Route("/workflow/definition/new/{NewDefinitionTypeHashCode:int}")]
    public class CreateWorkflowDefinition : ComponentBase
    {
        /// <summary>
        /// Parsed from the route by the :int constraint; for /workflow/definition/new/12345 it is
        /// 12345, passed unchanged to the editor.
        /// </summary>
        [Parameter] public int NewDefinitionTypeHashCode { get; set; }
        [CascadingParameter] private MainLayout Layout { get; set; } = null!;
        [Inject] private NavigationManager NavigationManager { get; set; } = null!;

        protected override void OnInitialized()
        {
            this.Layout.IsBlazorPage = true;
            this.Layout.ClearLoader();
        }

        /// <summary>
        /// Wired to both OnValidSubmit and OnCancel, so saving and cancelling both end on the list;
        /// forceLoad false keeps this a client-side navigation.
        /// </summary>
        private void NavigateToDefinitionsList() => this.NavigationManager.NavigateTo("/workflow/definitions/", forceLoad: false, replace: false);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<WorkflowDefinition>(0);
            builder.AddAttribute(1, "NewDefinitionControllerTypeHashCode", this.NewDefinitionTypeHashCode);
            builder.AddAttribute(2, "OnValidSubmit", EventCallback.Factory.Create(this, this.NavigateToDefinitionsList));
            builder.AddAttribute(3, "OnCancel", EventCallback.Factory.Create(this, this.NavigateToDefinitionsList));
            builder.CloseComponent();
        }
    }

    [Microsoft.AspNetCore.Components.Route("/workflow/definition/{DefinitionId:int}")]
    public class Definition : ComponentBase
    {
        /// <summary>
        /// Id of the existing definition to edit, taken from the int route segment.
        /// </summary>
        [Parameter] public int DefinitionId { get; set; }
        [CascadingParameter] private MainLayout Layout { get; set; } = null!;
        [Inject] private NavigationManager NavigationManager { get; set; } = null!;

        protected override void OnInitialized()
        {
            this.Layout.IsBlazorPage = true;
            this.Layout.ClearLoader();
        }

        private void NavigateToDefinitionsList() => this.NavigationManager.NavigateTo("/workflow/definitions/", forceLoad: false, replace: false);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<WorkflowDefinition>(0);
            builder.AddAttribute(1, "DefinitionId", this.DefinitionId);
            builder.AddAttribute(2, "OnValidSubmit", EventCallback.Factory.Create(this, this.NavigateToDefinitionsList));
            builder.AddAttribute(3, "OnCancel", EventCallback.Factory.Create(this, this.NavigateToDefinitionsList));
            builder.CloseComponent();
        }
    }

    [Microsoft.AspNetCore.Components.Route("/workflow/definitions")]
    public class Definitions : ComponentBase
    {
        [CascadingParameter] private MainLayout Layout { get; set; } = null!;
        [Inject] private NavigationManager NavigationManager { get; set; } = null!;

        protected override void OnInitialized()
        {
            this.Layout.IsBlazorPage = true;
            this.Layout.ClearLoader();
        }

        /// <summary>
        /// Receives the hash code raised by WorkflowDefinitions and builds the route that
        /// CreateWorkflowDefinition handles; 12345 navigates to /workflow/definition/new/12345.
        /// </summary>
        private void OnCreateNewDefinition(int controllerTypeNameHashCode) => this.NavigationManager.NavigateTo($"/workflow/definition/new/{controllerTypeNameHashCode}", forceLoad: false, replace: false);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<WorkflowDefinitions>(0);
            builder.AddAttribute(1, "OnCreateNewDefinition", EventCallback.Factory.Create<int>(this, this.OnCreateNewDefinition));
            builder.CloseComponent();
        }
    }
}
