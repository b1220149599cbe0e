/*
 * Shows a window for picking users: results come from Context.Search and picks are kept in
 * Context.Selection. On start it registers one tile action that toggles a user's selection,
 * subscribes to three selection events, then initializes the search. Searching and paging both
 * pass UserList to the search object. Closing the window resets the team, role and type filters
 * and tells the parent through VisibleChanged, and Dispose removes the event handlers added at
 * start.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.FontIcons;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Administration;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Users;

public partial class UserPickerWindow : ComponentBase, IDisposable
{
    private string NoSelectionText => ZenlariaLocalizer["UserPicker_NoSelection"];
    private string KeywordText => ZenlariaLocalizer["UserPicker_Keyword"];
    private string RoleText => ZenlariaLocalizer["UserPicker_Role"];
    private string TypeText => ZenlariaLocalizer["UserPicker_Type"];
    private string TeamText => ZenlariaLocalizer["UserPicker_Team"];
    private string SearchButtonText => ZenlariaLocalizer["UserPicker_SearchButton"];
    private string ClearFilterButtonText => ZenlariaLocalizer["UserPicker_ClearFilterButton"];
    private string DoneButtonText => ZenlariaLocalizer["UserPicker_DoneButton"];

    /// <summary>
    /// Holds the single select action built in OnInitializedAsync, which is handed to each tile as
    /// its actions.
    /// </summary>
    private readonly List<UserTileAction> tileActions = new();

    [Inject] public IStringLocalizer<Lang> ZenlariaLocalizer { get; set; } = default!;

    [Parameter] public bool Visible { get; set; }
    [Parameter] public UserPickerContext Context { get; set; } = default!;
    [Parameter] public EventCallback<bool> VisibleChanged { get; set; }
    [Parameter] public uint[]? UserList { get; set; }
    [Parameter] public string Title { get; set; } = "Users";

    [Parameter] public bool TeamSelectionVisible { get; set; } = true;
    [Parameter] public bool UserRoleSelectionVisible { get; set; } = true;
    [Parameter] public bool UserTypeSelectionVisible { get; set; } = true;

    protected override async Task OnInitializedAsync()
    {
        var selectAction = new UserTileAction
        {
            Icon = FontIcon.DotCircle,
            Action = ActionExecuted,
        };
        tileActions.Add(selectAction);

        // All three handlers only call StateHasChanged, so the window redraws whenever the
        // selection's busy state, picked users or limit change; Dispose detaches them.
        Context.Selection.BusyChanged += Selection_BusyChanged;
        Context.Selection.SelectedUsersChanged += Selection_SelectedUsersChanged;
        Context.Selection.SelectionLimitChanged += Selection_SelectionLimitChanged;

        await Context.Search.Initialize(cancellationToken: default);
    }

    private void Selection_SelectionLimitChanged(object? sender, EventArgs e)
    {
        StateHasChanged();
    }

    private void Selection_SelectedUsersChanged(object? sender, SelectedUsersChangedEventArgs e)
    {
        StateHasChanged();
    }

    private void Selection_BusyChanged(object? sender, EventArgs e)
    {
        StateHasChanged();
    }

    private async Task PageChangedHandler(int page)
    {
        await Context.Search.ChangePage(UserList, page);
    }

    private async Task OnChangeVisible(bool newVisible)
    {
        // Returning early when nothing changes keeps VisibleChanged from firing again for the same
        // value.
        if (Visible == newVisible)
        {
            return;
        }

        // Only hiding resets filters; ClearFields leaves any keyword in place.
        if (!newVisible)
        {
            ClearFields();
        }

        Visible = newVisible;
        await VisibleChanged.InvokeAsync(newVisible);
        StateHasChanged();
    }

    private bool isFilterEnabled => !isLoading;
    /// <summary>
    /// A null Context counts as loading, which in turn disables the filters through
    /// isFilterEnabled.
    /// </summary>
    private bool isLoading => Context?.IsBusy ?? true;

    /// <summary>
    /// A selected user gets a dot, an unselected one an empty circle while more picks are allowed,
    /// and no icon once the limit is reached.
    /// </summary>
    private FontIcon? GetSelectionIndicatorIcon(UserSearchUser user)
    {
        if (Context.Selection.IsSelected(user))
        {
            return FontIcon.DotCircle;
        }
        else if (Context.Selection.CanAddSelections)
        {
            return FontIcon.Circle;
        }
        else
        {
            return default;
        }
    }

    private string GetCardBackgroundColor(UserSearchUser user)
    {
        if (!Context.Selection.IsSelected(user))
        {
            return "#e0e0e0";
        }
        else
        {
            return "#a0ffa0";
        }
    }

    private void ToggleSelection(UserSearchUser user)
    {
        // Removing a pick is always allowed; adding one is refused when CanAddSelections is false.
        if (!Context.Selection.IsSelected(user) && !Context.Selection.CanAddSelections)
        {
            return;
        }

        Context.Selection.ToggleSelection(user);
    }

    private void ClearFields()
    {
        Context.Search.SelectedTeamId = default;
        Context.Search.SelectedRoleId = default;
        Context.Search.SelectedType = default;
    }

    /// <summary>
    /// Redraws right after toggling so the tile's icon and background colour follow the new state.
    /// </summary>
    private async Task ActionExecuted(UserSearchUser user)
    {
        ToggleSelection(user);
        StateHasChanged();
    }

    private async Task Search()
    {
        await Context.Search.Search(UserList);
    }

    /// <summary>
    /// Closing through OnChangeVisible means Done also clears the filters and notifies the parent
    /// like any other close.
    /// </summary>
    private async Task Done()
    {
        await OnChangeVisible(false);
    }

    public void Dispose()
    {
        Context.Selection.BusyChanged -= Selection_BusyChanged;
        Context.Selection.SelectedUsersChanged -= Selection_SelectedUsersChanged;
        Context.Selection.SelectionLimitChanged -= Selection_SelectionLimitChanged;
    }
}
