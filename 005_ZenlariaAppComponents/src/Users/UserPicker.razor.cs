/*
 * Shows the chosen users as tiles, each with a remove action, next to a button that opens a
 * UserPickerWindow for picking more. SelectedUserIds is bound both ways. The component builds one
 * UserPickerContext when it initialises and hands that same object to the window, so choices made
 * in the window show up here. It listens to the context's Selection events, passes changed ids out
 * through SelectedUserIdsChanged and busy state through IsBusyChanged, and re-renders. Incoming
 * ids are loaded only when they differ from the current selection.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.App.Components.Users;

public class UserPicker : ComponentBase, IDisposable
{
    #region Input Parameters

    [Parameter]
    public uint[]? SelectedUserIds { get; set; }

    [Parameter]
    public EventCallback<uint[]?> SelectedUserIdsChanged { get; set; }

    [Parameter]
    public EventCallback<bool> IsBusyChanged { get; set; }

    [Parameter]
    public EventCallback OnClose { get; set; }

    [Parameter]
    public uint[]? UserList { get; set; }

    [Parameter]
    public bool Enabled { get; set; } = true;

    /// <summary>
    /// Indicates that the picker can only select one user
    /// </summary>
    [Parameter]
    public bool LimitSingleSelection { set; get; }

    /// <summary>
    /// Colour of the border drawn around the picker (a page sets it to red when its member
    /// validation failed); no border when unset.
    /// </summary>
    [Parameter]
    public string? BorderColor { get; set; }
    #endregion

    #region Services

    /// <summary>
    /// All three services are supplied by dependency injection before initialisation; the null!
    /// values only satisfy the required/nullable rules.
    /// </summary>
    [Inject] public required IStringLocalizer<Lang> ZenlariaLocalizer { get; set; } = null!;

    [Inject] public required IUserProvider UserProvider { get; set; } = null!;

    [Inject] public required ITeamProvider TeamProvider { get; set; } = null!;

    #endregion

    #region Texts
    
    private string AddButtonText => ZenlariaLocalizer["UserPicker_AddUser"];

    #endregion

    #region Display Data

    private List<UserTileAction> tileActions = null!;
    private UserPickerContext context = null!;
    private bool isPickerVisible;

    #endregion

    #region Lifecycle

    /// <summary>
    /// Detaches the change handler that OnInitializedAsync attached to the context's selection.
    /// </summary>
    public void Dispose()
    {
        context.Selection.SelectedUsersChanged -= Selection_SelectedUsersChanged;
    }

    /// <summary>
    /// Runs inside the first base.SetParametersAsync call, before any awaited work, so context
    /// already exists when SetParametersAsync reaches its selection check.
    /// </summary>
    protected override Task OnInitializedAsync()
    {
        context = new UserPickerContext(UserProvider, TeamProvider);
        context.Selection.SelectedUsersChanged += Selection_SelectedUsersChanged;
        context.Selection.BusyChanged += Selection_BusyChanged;

        if (LimitSingleSelection)
        {
            // Read only once, here. A later change to LimitSingleSelection does not alter the
            // limit.
            context.Selection.SelectionLimit = 1;
        }

        // ToggleSelection removes a user who is already selected. Every tile shows a selected
        // user, so this action works as "remove".
        var removeAction = new UserTileAction
        {
            Icon = FontIcon.CircleX,
            Action = user => TileAction(user)
        };

        tileActions = new List<UserTileAction> { removeAction };

        return base.OnInitializedAsync();
    }

    public override async Task SetParametersAsync(ParameterView parameters)
    {
        await base.SetParametersAsync(parameters);

        // Stops when this parameter set does not include SelectedUserIds, so other parameter
        // changes never reload the selection.
        if (!parameters.TryGetValue<uint[]?>(nameof(SelectedUserIds), out var selectedUserIdsParameter))
        {
            return;
        }

        // Without this check, ids the picker has just sent out would be loaded again when the
        // parent passes them back. The comparison depends on order: [3,5] against [5,3] counts as
        // a change and triggers a reload.
        if (SelectedUsersMatch(selectedUserIdsParameter, context.Selection.SelectedUserIds))
        {
            return;
        }

        if (selectedUserIdsParameter is null)
        {
            context.Selection.Clear();
        }
        else
        {
            // SetSelection throws when there are more ids than the limit allows. For example, with
            // LimitSingleSelection on, passing two ids throws here.
            await context.Selection.SetSelection(selectedUserIdsParameter, default);
        }
    }

    /// <summary>
    /// Two nulls count as equal, and null against an array counts as different. Only two arrays
    /// reach SequenceEqual.
    /// </summary>
    private bool SelectedUsersMatch(uint[]? newSelection, uint[]? currentSelection)
    {
        if (newSelection is null && currentSelection is null)
        {
            return true;
        }

        if (newSelection is null && currentSelection is not null)
        {
            return false;
        }

        if (newSelection is not null && currentSelection is null)
        {
            return false;
        }

        return newSelection!.SequenceEqual(currentSelection!);
    }

    #endregion

    #region Events

    private void Selection_SelectedUsersChanged(object? sender, SelectedUsersChangedEventArgs e)
    {
        // Sends the new ids to the parent, then re-renders so the tiles match the set.
        SelectedUserIdsChanged.InvokeAsync(e.UserIds.ToArray());
        StateHasChanged();
    }

    private void Selection_BusyChanged(object? sender, EventArgs e)
    {
        // Re-renders first so the loader replaces the button and tiles at once, then tells the
        // parent.
        StateHasChanged();
        IsBusyChanged.InvokeAsync(context.Selection.IsBusy);
    }

    #endregion

    #region Actions

    private void Add()
    {
        isPickerVisible = true;
    }

    private Task TileAction(UserSearchUser user)
    {
        context.Selection.ToggleSelection(user);
        return Task.CompletedTask;
    }

    /// <summary>
    /// The window reports every visibility change. Only a close also raises OnClose.
    /// </summary>
    private async Task OnVisibleChanged(bool visible)
    {
        isPickerVisible = visible;

        if (!visible)
        {
            await OnClose.InvokeAsync();
        }
    }

    #endregion

    #region Rendering

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "user-picker");
        if (!string.IsNullOrEmpty(BorderColor))
        {
            builder.AddAttribute(17, "style", $"border: 1px solid {BorderColor};");
        }

        // While the selection is loading, a loader takes the place of both the add button and the
        // tiles.
        if (context.Selection.IsBusy)
        {
            builder.OpenComponent<ZenlariaLoader>(2);
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<TelerikButton>(3);
            builder.AddComponentParameter(4, "ButtonType", ButtonType.Button);
            builder.AddComponentParameter(5, "Icon", FontIcon.Plus);
            builder.AddComponentParameter(6, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Add));
            builder.AddComponentParameter(7, "ThemeColor", "primary");
            builder.AddComponentParameter(8, "ChildContent", (RenderFragment)(content => content.AddContent(9, AddButtonText)));
            builder.CloseComponent();

            foreach (var user in context.Selection.SelectedUsers)
            {
                builder.OpenComponent<UserTile>(10);
                builder.AddComponentParameter(11, "User", user);
                // Every tile shares the one list of actions built at initialisation.
                builder.AddComponentParameter(12, "Actions", (IEnumerable<UserTileAction>)tileActions);
                builder.CloseComponent();
            }
        }

        builder.CloseElement();

        // The window sits outside the outer div and is always rendered. isPickerVisible sets
        // whether it shows.
        builder.OpenComponent<UserPickerWindow>(13);
        builder.AddComponentParameter(14, "Context", context);
        builder.AddComponentParameter(15, "VisibleChanged", EventCallback.Factory.Create<bool>(this, OnVisibleChanged));
        builder.AddComponentParameter(16, "Visible", isPickerVisible);
        builder.CloseComponent();
    }

    #endregion
}
