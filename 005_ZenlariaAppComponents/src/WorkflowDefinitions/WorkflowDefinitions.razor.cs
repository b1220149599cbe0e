/*
 * Routed Blazor page at /WorkflowDefinitions that lists workflow definitions in a Telerik grid,
 * with a drop-down of controller types and an add button above it. OnInitializedAsync calls
 * LoadData, which fetches the definitions, builds the controller options and sets the loaded flag.
 * BuildRenderTree shows only a loader until that flag is set, then the header controls and the
 * grid. When the grid first builds its state, OnGridStateInit adds a default enabled-only filter
 * and a newest-first sort. Clicking add raises OnCreateNewDefinition with the hash code of the
 * chosen controller's type name, while paging and selection live in private fields kept current by
 * two-way callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Telerik.FontIcons;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.WorkflowDefinition.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions
{
    [Route( "/WorkflowDefinitions" )]
    public class WorkflowDefinitions : ComponentBase
    {
        /// <summary>
        /// Set by LoadData right after Definitions is assigned. Until then the render path shows
        /// the loader and never builds the grid, so the grid does not see an unloaded list.
        /// </summary>
        private bool isInitialDataLoadComplete;

        /// <summary>
        /// Grid paging state. The PageSizeChanged and PageChanged callbacks write the user's choice
        /// back into these fields, so each re-render passes the same values instead of resetting to
        /// 25 and page 1.
        /// </summary>
        private int pageSize = 25;
        private int currentPage = 1;
        /// <summary>
        /// Full type name of the controller chosen in the drop-down. It stays empty when no
        /// controller is configured, and AddDefinition then reports the hash of an empty string.
        /// </summary>
        private string selectedControllerType = string.Empty;

        [Inject]
        private IWorkflowDefinitionProvider WorkflowDefinitionProvider { get; set; }

        [Inject]
        private IStringLocalizer<Zenlaria.App.Components.ResourceFiles.Lang> ZenlariaLocalizer { get; set; }

        [Inject]
        private NavigationManager NavigationManager { get; set; }

        /// <summary>
        /// Choices offered by the pager; the trailing null entry gives the Telerik pager its "All"
        /// option.
        /// </summary>
        protected List<int?> PageSizes { get; set; } = new List<int?>() { 5, 10, 25, 100, 250, null };

        /// <summary>
        /// Key is the controller's full type name and serves as the drop-down value; Value is the
        /// localized title shown as text.
        /// </summary>
        private IList<KeyValuePair<string, string>> SelectableControllerInformations { get; set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Receives an int derived from the selected type name, not the name itself; the page only
        /// raises it and does nothing else with the new definition.
        /// </summary>
        [Parameter]
        public EventCallback<int> OnCreateNewDefinition { get; set; }

        /// <summary>
        /// Null until LoadData completes, and passed to the grid's Data unchanged.
        /// </summary>
        public List<Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition> Definitions { get; set; }

        /// <summary>
        /// While the provider call is pending, Blazor renders once with the loaded flag still
        /// false, showing the loader. The render after completion shows the controls and grid.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await LoadData();

            await base.OnInitializedAsync();
        }

        private async Task LoadData()
        {
            Definitions = await WorkflowDefinitionProvider.GetDefinitions( false, null );

            isInitialDataLoadComplete = true;

            // Only components whose type is Controller become options; every other workflow
            // component type is left out of the drop-down.
            var controllerInformation = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration.WorkflowConfiguration.GetComponentConfigurationInformation().Where( x => x.WorkflowComponentType == Shared.Workflow.Models.WorkflowComponentType.Controller ).ToList();

            // Cleared first so that calling LoadData again replaces the options instead of
            // appending duplicates.
            SelectableControllerInformations.Clear();
            // A component without a type gets an empty key. ComponentTitle is treated as a
            // resource key, so an untranslated title shows the key itself.
            SelectableControllerInformations.AddRange( controllerInformation.Select( x => new KeyValuePair<string, string>( x.WorkflowComponent?.FullName ?? string.Empty, ZenlariaLocalizer[x.ComponentTitle] ) ) );

            // Preselects the first option so that clicking add without touching the drop-down
            // still reports a real type. With no options, the earlier selection is kept; on first
            // load that is empty.
            if ( SelectableControllerInformations.Any() )
            {
                selectedControllerType = SelectableControllerInformations.First().Key;
            }
        }

        private void AddDefinition()
        {
            // Without a registered handler, the click does nothing.
            if ( OnCreateNewDefinition.HasDelegate )
            {
                // The call is not awaited, so AddDefinition returns before the parent's handler
                // finishes. Equal type names give equal hash codes within one run of the app.
                OnCreateNewDefinition.InvokeAsync( selectedControllerType.GetHashCode() );
            }
        }

        /// <summary>
        /// Runs when the grid builds its initial state, so users start with enabled definitions
        /// only, newest first. Both the filter and the sort can still be changed through the filter
        /// menu and column headers.
        /// </summary>
        private async Task OnGridStateInit( GridStateEventArgs<Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition> args )
        {
            // A composite descriptor wrapping one condition: the definition's Status must equal
            // true.
            CompositeFilterDescriptor isEnabledFilter = new()
            {
                FilterDescriptors = new()
                {
                    new FilterDescriptor()
                    {
                        // Members are matched to WorkflowDefinition properties by name string, so
                        // renaming Status or CreatedUTC silently breaks this default filter or the
                        // sort below.
                        Member = "Status",
                        MemberType = typeof( bool ),
                        Operator = FilterOperator.IsEqualTo,
                        Value = true
                    }
                }
            };

            // Added to the existing state collections rather than replacing them, so any
            // descriptors already present are kept.
            args.GridState.FilterDescriptors.Add( isEnabledFilter );

            SortDescriptor sortDescriptor = new()
            {
                Member = "CreatedUTC",
                SortDirection = ListSortDirection.Descending
            };

            args.GridState.SortDescriptors.Add( sortDescriptor );
        }

        /// <summary>
        /// Hand-built render tree with constant sequence numbers, which Blazor uses to match frames
        /// between renders. New content needs its own unique literal numbers in source order;
        /// sequence numbers must not be computed at runtime.
        /// </summary>
        protected override void BuildRenderTree( RenderTreeBuilder builder )
        {
            // Sets the browser tab title to the same localized text used as the visible heading
            // below.
            builder.OpenComponent<PageTitle>( 0 );
            builder.AddAttribute( 1, "ChildContent", (RenderFragment)( titleBuilder =>
            {
                titleBuilder.AddContent( 2, ZenlariaLocalizer["workflow_definition_title"].Value );
            } ) );
            builder.CloseComponent();

            builder.OpenElement( 3, "div" );
            builder.AddAttribute( 4, "class", "component-container" );
            builder.AddAttribute( 5, "style", "position: relative; padding-bottom: .25rem;" );

            // On the first render, before LoadData finishes, only the loader appears inside the
            // container.
            if ( !isInitialDataLoadComplete )
            {
                builder.OpenComponent<ZenlariaLoader>( 6 );
                builder.CloseComponent();
            }
            else
            {
                builder.OpenElement( 7, "div" );
                builder.AddAttribute( 8, "class", "component-container-title withcontrols" );

                builder.OpenElement( 9, "div" );
                builder.AddAttribute( 10, "style", "display: inline-block;" );
                builder.OpenElement( 11, "label" );
                builder.AddAttribute( 12, "style", "font-size: 16px;" );
                builder.AddContent( 13, ZenlariaLocalizer["workflow_definition_title"].Value );
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent( 14, " " );

                builder.OpenElement( 15, "div" );
                builder.AddAttribute( 16, "style", "display: inline-block; float: right; white-space: nowrap;" );

                builder.OpenElement( 17, "label" );
                builder.AddAttribute( 18, "for", "selectedController" );
                builder.AddAttribute( 19, "class", "k-label k-form-label" );
                builder.AddContent( 20, ZenlariaLocalizer["workflow_add_definition_title"].Value );
                builder.CloseElement();

                builder.AddMarkupContent( 21, " " );

                // Two-way binding. Value reads selectedControllerType, ValueChanged writes the
                // user's pick back into it, and ValueExpression points at the same field.
                builder.OpenComponent<TelerikDropDownList<KeyValuePair<string, string>, string>>( 22 );
                builder.AddComponentParameter( 23, "Id", "selectedController" );
                builder.AddComponentParameter( 24, "Data", SelectableControllerInformations );
                builder.AddComponentParameter( 25, "TextField", "Value" );
                builder.AddComponentParameter( 26, "ValueField", "Key" );
                builder.AddComponentParameter( 27, "Width", "120px" );
                builder.AddComponentParameter( 28, "Value", selectedControllerType );
                builder.AddComponentParameter( 29, "ValueChanged", EventCallback.Factory.Create<string>( this, value => selectedControllerType = value ) );
                builder.AddComponentParameter( 30, "ValueExpression", (Expression<Func<string>>)( () => selectedControllerType ) );
                // The popup height is auto, so the list sizes to its items.
                builder.AddComponentParameter( 31, "DropDownListSettings", (RenderFragment)( settingsBuilder =>
                {
                    settingsBuilder.OpenComponent<DropDownListPopupSettings>( 32 );
                    settingsBuilder.AddComponentParameter( 33, "Height", "auto" );
                    settingsBuilder.CloseComponent();
                } ) );
                builder.CloseComponent();

                builder.AddMarkupContent( 34, " " );

                builder.OpenComponent<TelerikButton>( 35 );
                builder.AddComponentParameter( 36, "Icon", FontIcon.Plus );
                // Clicking runs AddDefinition, which reports whatever the drop-down currently
                // holds.
                builder.AddComponentParameter( 37, "OnClick", EventCallback.Factory.Create<MouseEventArgs>( this, AddDefinition ) );
                builder.AddAttribute( 38, "ChildContent", (RenderFragment)( buttonBuilder =>
                {
                    buttonBuilder.AddContent( 39, ZenlariaLocalizer["workflow_definition_adddefinition"].Value );
                } ) );
                builder.CloseComponent();

                builder.AddMarkupContent( 40, "<br><br>" );
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement( 41, "div" );
                builder.AddAttribute( 42, "class", "component p-2" );

                builder.OpenComponent<TelerikGrid<Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition>>( 43 );
                // Definitions is set before the loaded flag, so it is already filled when this
                // branch runs.
                builder.AddComponentParameter( 44, "Data", Definitions );
                builder.AddComponentParameter( 45, "Pageable", true );
                builder.AddComponentParameter( 46, "Sortable", true );
                builder.AddComponentParameter( 47, "FilterMode", GridFilterMode.FilterMenu );
                builder.AddComponentParameter( 48, "Resizable", true );
                builder.AddComponentParameter( 49, "Reorderable", true );
                builder.AddComponentParameter( 50, "Width", "100%" );
                // Hooks in the default filter and sort described at OnGridStateInit.
                builder.AddComponentParameter( 51, "OnStateInit", EventCallback.Factory.Create<GridStateEventArgs<Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition>>( this, OnGridStateInit ) );
                // PageSize and Page are echoed back through their Changed callbacks, keeping the
                // grid's paging stable across re-renders of this page.
                builder.AddComponentParameter( 52, "PageSize", pageSize );
                builder.AddComponentParameter( 53, "PageSizeChanged", EventCallback.Factory.Create<int>( this, value => pageSize = value ) );
                builder.AddComponentParameter( 54, "Page", currentPage );
                builder.AddComponentParameter( 55, "PageChanged", EventCallback.Factory.Create<int>( this, value => currentPage = value ) );
                builder.AddComponentParameter( 56, "GridSettings", (RenderFragment)( settingsBuilder =>
                {
                    settingsBuilder.OpenComponent<GridPagerSettings>( 57 );
                    settingsBuilder.AddComponentParameter( 58, "InputType", PagerInputType.Input );
                    settingsBuilder.AddComponentParameter( 59, "PageSizes", PageSizes );
                    settingsBuilder.AddComponentParameter( 60, "ButtonCount", 5 );
                    settingsBuilder.AddComponentParameter( 61, "Adaptive", true );
                    settingsBuilder.CloseComponent();
                } ) );
                builder.AddComponentParameter( 62, "GridColumns", (RenderFragment)( columnsBuilder =>
                {
                    columnsBuilder.OpenComponent<GridColumn>( 63 );
                    columnsBuilder.AddComponentParameter( 64, "Field", "Name" );
                    columnsBuilder.AddComponentParameter( 65, "Title", ZenlariaLocalizer["generic_name_label"].Value );
                    columnsBuilder.AddComponentParameter( 66, "Width", "300px" );
                    // The name links to the definition page by Id; for example, Id 42 gives
                    // "/workflow/definition/42". A context that is not a WorkflowDefinition yields
                    // the bare prefix and empty link text.
                    columnsBuilder.AddAttribute( 67, "Template", (RenderFragment<object>)( context => templateBuilder =>
                    {
                        var definition = context as Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition;

                        templateBuilder.OpenElement( 68, "a" );
                        templateBuilder.AddAttribute( 69, "href", "/workflow/definition/" + definition?.Id );
                        templateBuilder.AddAttribute( 70, "class" );
                        templateBuilder.AddContent( 71, definition?.Name );
                        templateBuilder.CloseElement();
                        templateBuilder.AddMarkupContent( 72, "<br>" );
                    } ) );
                    columnsBuilder.CloseComponent();

                    columnsBuilder.OpenComponent<GridColumn>( 73 );
                    columnsBuilder.AddComponentParameter( 74, "Field", "WorkflowType" );
                    columnsBuilder.AddComponentParameter( 75, "Title", ZenlariaLocalizer["workflow_definition_workflowtype_label"].Value );
                    // WorkflowType holds a resource key. The localizer returns the key itself when
                    // no translation exists, so unknown types still show readable text.
                    columnsBuilder.AddAttribute( 76, "Template", (RenderFragment<object>)( context => templateBuilder =>
                    {
                        // The pattern match renders nothing for a context of another type.
                        if ( context is Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition definition )
                        {
                            templateBuilder.AddContent( 77, ZenlariaLocalizer[definition.WorkflowType].Value );
                        }
                    } ) );
                    columnsBuilder.CloseComponent();

                    columnsBuilder.OpenComponent<GridColumn>( 78 );
                    // Without a template, the grid shows the raw value with its default
                    // formatting; this is also the field the default filter targets.
                    columnsBuilder.AddComponentParameter( 79, "Field", "Status" );
                    columnsBuilder.AddComponentParameter( 80, "Title", ZenlariaLocalizer["generic_enabled_label"].Value );
                    columnsBuilder.CloseComponent();

                    columnsBuilder.OpenComponent<GridColumn>( 81 );
                    columnsBuilder.AddComponentParameter( 82, "Field", "CreatedByUserName" );
                    columnsBuilder.AddComponentParameter( 83, "Title", ZenlariaLocalizer["generic_created_by_label"].Value );
                    // Null user names render as empty spans rather than being skipped, so each row
                    // keeps the same markup.
                    columnsBuilder.AddAttribute( 84, "Template", (RenderFragment<object>)( context => templateBuilder =>
                    {
                        var definition = context as Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition;

                        templateBuilder.OpenElement( 85, "span" );
                        templateBuilder.AddContent( 86, definition?.CreatedByUserName ?? string.Empty );
                        templateBuilder.CloseElement();
                    } ) );
                    columnsBuilder.CloseComponent();

                    columnsBuilder.OpenComponent<GridColumn>( 87 );
                    // Shown with default formatting, and also the field the default descending
                    // sort uses.
                    columnsBuilder.AddComponentParameter( 88, "Field", "CreatedUTC" );
                    columnsBuilder.AddComponentParameter( 89, "Title", ZenlariaLocalizer["generic_created_at_label"].Value );
                    columnsBuilder.CloseComponent();

                    columnsBuilder.OpenComponent<GridColumn>( 90 );
                    columnsBuilder.AddComponentParameter( 91, "Field", "LastUpdatedByUserName" );
                    columnsBuilder.AddComponentParameter( 92, "Title", ZenlariaLocalizer["generic_updated_by_label"].Value );
                    // Uses the same empty-span fallback as the created-by column.
                    columnsBuilder.AddAttribute( 93, "Template", (RenderFragment<object>)( context => templateBuilder =>
                    {
                        var definition = context as Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition;

                        templateBuilder.OpenElement( 94, "span" );
                        templateBuilder.AddContent( 95, definition?.LastUpdatedByUserName ?? string.Empty );
                        templateBuilder.CloseElement();
                    } ) );
                    columnsBuilder.CloseComponent();

                    columnsBuilder.OpenComponent<GridColumn>( 96 );
                    columnsBuilder.AddComponentParameter( 97, "Field", "LastUpdatedUTC" );
                    columnsBuilder.AddComponentParameter( 98, "Title", ZenlariaLocalizer["generic_updated_at_label"].Value );
                    columnsBuilder.CloseComponent();
                } ) );
                builder.CloseComponent();

                builder.CloseElement();
            }

            builder.CloseElement();

            // Colors links in the grid's master rows, which are the name links above. The style
            // block is emitted after the container on every render.
            builder.AddMarkupContent( 99, "<style>\r\n    .k-grid .k-master-row a {\r\n        color: rgb(2, 82, 138) !important;\r\n    }\r\n</style>" );
        }
    }
}
