/*
 * Holds the filter, paging and result state for a user search and loads it through the user and
 * team providers. Initialize fetches team names, roles and one page of users in parallel and
 * builds the list of user types. Search and ChangePage reload only the users. Each public load
 * sets IsBusy and raises BusyChanged before and after its work; the finally blocks clear it even
 * when a provider call throws. A caller sets Keyword and the Selected* filters directly, then
 * calls Search.
 */
using Zenlaria.App.Components.Providers;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Administration;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Users;

public class UserPickerSearch(IUserProvider userProvider, ITeamProvider teamProvider)
{
    public event EventHandler<BusyChangedEventArgs>? BusyChanged;

    public bool IsBusy { get; private set; }

    /// <summary>
    /// Stays null until Initialize has loaded the team names.
    /// </summary>
    public TeamName[] TeamNames { get; private set; } = null!;
    public Role[] Roles { get; private set; } =[];
    public EnumValueItem<UserType>[] Types { get; private set; } =[];

    /// <summary>
    /// Search does not reset this value; only ChangePage changes it.
    /// </summary>
    public int Page { get; private set; } = 1;
    /// <summary>
    /// After each accepted load, this is replaced by the page size the server returned.
    /// </summary>
    public int PageSize { get; private set; } = 30;
    public int TotalCount { get; private set; }

    public UserSearchUser[] Users { get; private set; } =[];

    public string? Keyword { get; set; }
    public uint? SelectedRoleId { get; set; }
    public UserType? SelectedType { get; set; }
    public uint? SelectedTeamId { get; set; } = null;

    private readonly IUserProvider userProvider = userProvider ?? throw new ArgumentNullException(nameof(userProvider));
    private readonly ITeamProvider teamProvider = teamProvider ?? throw new ArgumentNullException(nameof(teamProvider));

    public async Task Initialize(uint[] userList = null, CancellationToken cancellationToken = default)
    {
        IsBusy = true;
        RaiseBusyChanged();

        try
        {
            // All three tasks start before any await, so the requests run at the same time, and
            // BuildTypes runs while they are pending.
            var teams = LoadTeams(cancellationToken);
            var roles = LoadRoles(cancellationToken);
            var users = LoadUsers(cancellationToken);

            Types = BuildTypes();

            // If any request fails, its exception surfaces here, and the finally block still
            // clears the busy state.
            await Task.WhenAll(roles, users, teams);
        }
        finally
        {
            IsBusy = false;
            RaiseBusyChanged();
        }
    }

    public async Task Search(uint[] userList, CancellationToken cancellationToken = default)
    {
        IsBusy = true;
        RaiseBusyChanged();

        try
        {
            await LoadUsers(cancellationToken);
        }
        finally
        {
            IsBusy = false;
            RaiseBusyChanged();
        }
    }

    public async Task ChangePage(uint[] userList, int page, CancellationToken cancellationToken = default)
    {
        IsBusy = true;
        RaiseBusyChanged();

        try
        {
            // Set before loading so that both the request and the stale-result check in LoadUsers
            // use the new page.
            Page = page;
            await LoadUsers(cancellationToken);
        }
        finally
        {
            IsBusy = false;
            RaiseBusyChanged();
        }
    }

    #region Load data

    private async Task LoadRoles(CancellationToken cancellationToken)
    {
        Roles = await userProvider.GetRoles(cancellationToken);
    }

    private async Task LoadTeams(CancellationToken cancellationToken)
    {
        TeamNames = await teamProvider.GetTeamNames(cancellationToken);
    }

    private async Task LoadUsers(CancellationToken cancellationToken)
    {
        // Filter lists start empty, and only the filters that are set get a value.
        var usersRequest = new UserSearchRequest
        {
            Page = Page,
            PageSize = PageSize,
            Keyword = Keyword,
            TeamIds = [],
            RoleIds = [],
            UserTypes = []
        };

        if (SelectedType is not null)
        {
            usersRequest.UserTypes = [SelectedType.Value];
        }

        if (SelectedRoleId is not null)
        {
            usersRequest.RoleIds = [SelectedRoleId.Value];
        }

        if (SelectedTeamId is not null)
        {
            usersRequest.TeamIds = [SelectedTeamId.Value];
        }

        if (!string.IsNullOrEmpty(Keyword))
        {
            usersRequest.Keyword = Keyword;
        }

        var pagedUsers = await userProvider.SearchUsers(usersRequest, cancellationToken);

        // For example, ChangePage(2) is followed by ChangePage(3) before the first reply arrives.
        // That reply reports page 2 while Page is now 3, so it is dropped and the current results
        // stay.
        if (pagedUsers.Page != Page)
        {
            // user search results are not the same as the current page setting
            // search has changed since this was launched, cancel this result
            return;
        }

        Users = pagedUsers.Items;
        TotalCount = pagedUsers.TotalCount;
        PageSize = pagedUsers.PageSize;
    }

    #endregion

    #region Raise Events

    private void RaiseBusyChanged()
    {
        if (BusyChanged is null)
        {
            return;
        }

        var eventArgs = new BusyChangedEventArgs { IsBusy = IsBusy };
        BusyChanged.Invoke(this, eventArgs);
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Builds one item for each UserType member, named after the member itself.
    /// </summary>
    private static EnumValueItem<UserType>[] BuildTypes()
    {
        return Enum
            .GetValues<UserType>()
            .Select(v => new EnumValueItem<UserType>
            {
                Name = Enum.GetName(v)!,
                Value = v
            })
            .ToArray();
    }

    #endregion
}
