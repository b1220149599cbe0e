/*
 * Renders the team setup page at /setup/teams for users in the configure_teams group and sends
 * everyone else to the no-access page. Initialization loads the current user, sets the Display
 * flag that gates all rendering, and clears the layout's loader. The render tree is built by hand.
 * It wraps the page in a layout view, then adds a header with add-team and changelog buttons, a
 * paged Telerik grid that fetches each page on demand through the team provider, and a dialog
 * showing the team changelog. The showChangelog field is the state shared between the header
 * button and that dialog.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Telerik.Blazor;
using Telerik.FontIcons;
using Zenlaria.App.Components.ChangeLog;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Shared;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Administration;
using Shared = Zenlaria.Shared.Api.Models.ResourceFiles;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components;
using Zenlaria.App.Components.Enumeration;

namespace Zenlaria.App.Lms.Pages.Setup
{
    /// <summary>
    /// Represents a component that renders a list of teams.
    /// </summary>
    [Route("/setup/teams")]
    public class ListTeams : ComponentBase
    {
        /// <summary>
        /// Added as a valueless attribute on this page's own elements, which is the form Blazor CSS
        /// isolation uses to match scoped style rules.
        /// </summary>
        private const string CssScope = "b-a17odm5i3f";

        /// <summary>
        /// Icon shown on the add-team link button in the header.
        /// </summary>
        private const FontIcon AddTeamIcon = (FontIcon)141;

        /// <summary>
        /// Icon shown on the changelog toggle button in the header.
        /// </summary>
        private const FontIcon ChangelogIcon = (FontIcon)400;

        /// <summary>
        /// Gets or sets the navigation manager.
        /// </summary>

        [Inject]
        private NavigationManager NavigationManager { get; set; } = null!;

        /// <summary>
        /// Gets or sets the User Service
        /// </summary>
        [Inject]
        private IUserService UserService { get; set; } = null!;

        /// <summary>
        /// Stays false until the user is confirmed to hold the configure_teams group. While it is
        /// false, BuildRenderTree emits nothing, so the grid never appears for users being
        /// redirected.
        /// </summary>
        private bool Display { get; set; }

        /// <summary>
        /// Flipped by the header changelog button and written back by the dialog's VisibleChanged
        /// callback, so closing the dialog from its own close control keeps this field in step.
        /// </summary>
        private bool showChangelog;

        /// <summary>
        /// Current user loaded during initialization; its group names decide access.
        /// </summary>
        private User User { get; set; } = null!;

        private TeamListItem Team { get; set; } = null!;

        /// <summary>
        /// These labels are looked up in the localizer on every read rather than cached, so each
        /// render uses the current culture's text.
        /// </summary>
        private string Title
        {
            get { return ZenlariaLocalizer["ListTeams_Title"]; }
        }

        private string NameLabel
        {
            get { return ZenlariaLocalizer["ListTeams_Name"]; }
        }

        private string SequenceLabel
        {
            get { return ZenlariaLocalizer["ListTeams_Sequence"]; }
        }

        private string ActiveLabel
        {
            get { return ZenlariaLocalizer["ListTeams_Active"]; }
        }

        private string MembersLabel
        {
            get { return ZenlariaLocalizer["ListTeams_Members"]; }
        }

        private string SupervisorsLabel
        {
            get { return ZenlariaLocalizer["ListTeams_Supervisors"]; }
        }

        private string AddTeamLabel
        {
            get { return ZenlariaLocalizer["ListTeams_AddTeam"]; }
        }

        private string ChangelogNameLabel
        {
            get { return ZenlariaLocalizer["ListTeams_Changelog"]; }
        }

        /// <summary>
        /// Gets or sets the localizer.
        /// </summary>
        [Inject]
        public IStringLocalizer<Zenlaria.Shared.Api.Models.ResourceFiles.Lang> ZenlariaLocalizer { get; set; } = null!;

        /// <summary>
        /// Supplies paged team data to the grid's OnRead handler.
        /// </summary>
        [Inject]
        public ITeamProvider TeamProvider { get; set; } = null!;

        /// <summary>
        /// Cascaded from the main layout and used only to clear its loading indicator after the
        /// access check.
        /// </summary>
        [CascadingParameter]
        public MainLayout Layout { get; set; } = null!;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        protected override async Task OnInitializedAsync()
        {
            User = await UserService.GetUser();

            // Access requires a group whose name equals configure_teams using ordinal,
            // case-sensitive string comparison.
            if (!User.Groups.Any(x => x.Name == "configure_teams"))
            {
                string url = "errors/no-access";
                // Navigates without forcing a full page reload and adds a history entry instead of
                // replacing the current one.
                NavigationManager.NavigateTo(url, false, false);
            }
            else
            {
                Display = true;
            }

            base.OnInitialized();
            // Runs in both branches after the user fetch, so the loader stays visible while the
            // access check is pending.
            Layout.ClearLoader();
        }

        /// <summary>
        /// The grid calls this whenever it needs a page. Only the page number and page size are
        /// forwarded, since sorting and filtering are turned off on the grid. For example, page 3
        /// with page size 10 asks the provider for that window of teams.
        /// </summary>
        private async Task OnGridRead(GridReadEventArgs args)
        {
            var gridRequest = new PagedRequest
            {
                Page = args.Request.Page,
                PageSize = args.Request.PageSize
            };
            var teamResult = await TeamProvider.GetTeams(gridRequest);
            // Total must be the count across all pages, not the length of Items; otherwise the
            // pager would offer only one page.
            args.Total = teamResult.TotalCount;
            args.Data = teamResult.Items;
        }

        private string GetTeamLinkUrl(TeamListItem item)
        {
            // Relative link: a team with Id 42 yields setup/team/42, which resolves against the
            // app's base address.
            return $"setup/team/{item.Id}";
        }

        /// <summary>
        /// Renders the page inside the component layout.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Display)
            {
                return;
            }

            // LayoutView places the page inside ComponentBaseLayout, with RenderPage supplied as
            // the layout's child content.
            builder.OpenComponent<LayoutView>(0);
            builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
            builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderPage);
            builder.CloseComponent();
        }

        /// <summary>
        /// Sequence numbers in each builder are fixed constants so the renderer can match frames
        /// between renders. New elements need new numbers that are unique within the same builder
        /// method.
        /// </summary>
        private void RenderPage(RenderTreeBuilder builder)
        {
            // Sets the browser tab title to the same localized title shown in the header.
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(0, Title)));
            builder.CloseComponent();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "component list-teams");
            builder.AddAttribute(4, CssScope);

            builder.OpenComponent<ComponentHeader>(5);
            builder.AddComponentParameter(6, "HeaderType", HeaderType.ComponentContainer);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)RenderHeader);
            builder.CloseComponent();

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "list-teams-body");
            builder.AddAttribute(10, CssScope);

            builder.OpenComponent<TelerikGrid<TeamListItem>>(11);
            // With OnRead the grid holds only the current page, so every page change calls
            // OnGridRead again.
            builder.AddComponentParameter(12, "OnRead", EventCallback.Factory.Create<GridReadEventArgs>(this, OnGridRead));
            builder.AddComponentParameter(13, "EditMode", GridEditMode.None);
            builder.AddComponentParameter(14, "Pageable", true);
            builder.AddComponentParameter(15, "Sortable", false);
            builder.AddComponentParameter(16, "FilterMode", GridFilterMode.None);
            builder.AddComponentParameter(17, "Size", "sm");
            builder.AddAttribute(18, "GridColumns", (RenderFragment)RenderColumns);
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();

            builder.OpenComponent<TelerikDialog>(19);
            builder.AddComponentParameter(20, "Width", "45rem");
            builder.AddComponentParameter(21, "Height", "45rem");
            builder.AddComponentParameter(22, "Title", ChangelogNameLabel);
            // Paired with VisibleChanged below, this forms a two-way binding of the dialog's
            // visibility to showChangelog.
            builder.AddComponentParameter(23, "Visible", showChangelog);
            builder.AddComponentParameter(24, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => showChangelog = value));
            builder.AddAttribute(25, "DialogContent", (RenderFragment)(content =>
            {
                content.OpenComponent<ChangeLogUI>(0);
                content.AddComponentParameter(1, "Topic", ChangeLogTopic.Team);
                content.AddComponentParameter(2, "IsAggregate", true);
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void RenderHeader(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "title");
            builder.AddAttribute(2, CssScope);
            builder.AddContent(3, Title);
            builder.CloseElement();

            builder.OpenComponent<LinkButton>(4);
            builder.AddComponentParameter(5, "Icon", (FontIcon?)AddTeamIcon);
            builder.AddComponentParameter(6, "Url", "setup/team");
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(label => label.AddContent(0, AddTeamLabel)));
            builder.CloseComponent();

            builder.OpenComponent<TelerikTooltip>(8);
            // The tooltip attaches by CSS selector to the button id set below, so the two values
            // must stay in step.
            builder.AddComponentParameter(9, "TargetSelector", "#changelog-btn");
            builder.AddComponentParameter(10, "Position", TooltipPosition.Top);
            builder.CloseComponent();

            builder.OpenComponent<TelerikButton>(11);
            builder.AddComponentParameter(12, "Id", "changelog-btn");
            builder.AddComponentParameter(13, "Title", "Changelog");
            builder.AddComponentParameter(14, "Class", "btn btn-customer-link btn-changelog");
            builder.AddComponentParameter(15, "Icon", (object)ChangelogIcon);
            // Toggles rather than sets, so a second click on the button closes the dialog.
            builder.AddComponentParameter(16, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => showChangelog = !showChangelog));
            builder.CloseComponent();
        }

        private void RenderColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<GridColumn>(0);
            builder.AddComponentParameter(1, "Field", "Name");
            builder.AddComponentParameter(2, "Title", NameLabel);
            // The grid passes each row as object, so it is cast back to TeamListItem to build a
            // link to that team's page, labelled with its name.
            builder.AddAttribute(3, "Template", (RenderFragment<object>)(context => cell =>
            {
                var item = context as TeamListItem;
                cell.OpenComponent<NavLink>(0);
                cell.AddComponentParameter(1, "href", GetTeamLinkUrl(item!));
                cell.AddAttribute(2, "ChildContent", (RenderFragment)(link => link.AddContent(0, item!.Name)));
                cell.CloseComponent();
            }));
            builder.CloseComponent();

            // These columns bind by property-name strings. Renaming a TeamListItem property needs
            // the matching string changed here, because a mismatch is not caught at compile time.
            builder.OpenComponent<GridColumn>(4);
            builder.AddComponentParameter(5, "Field", "IsActive");
            builder.AddComponentParameter(6, "Title", ActiveLabel);
            builder.CloseComponent();

            builder.OpenComponent<GridColumn>(7);
            builder.AddComponentParameter(8, "Field", "MemberNamesSampleText");
            builder.AddComponentParameter(9, "Title", MembersLabel);
            builder.CloseComponent();

            builder.OpenComponent<GridColumn>(10);
            builder.AddComponentParameter(11, "Field", "SupervisorNamesSampleText");
            builder.AddComponentParameter(12, "Title", SupervisorsLabel);
            builder.CloseComponent();

            // Columns appear in the order they are added, so the sequence column shows last.
            builder.OpenComponent<GridColumn>(13);
            builder.AddComponentParameter(14, "Field", "SortOrder");
            builder.AddComponentParameter(15, "Title", SequenceLabel);
            builder.CloseComponent();
        }
    }
}
