/*
 * Keeps the set of chosen users, keyed by user id, with an optional upper limit on how many can be
 * chosen. Users can be added, removed or toggled straight from search results, or loaded by id
 * through the provider's previously searched lookup; while that lookup runs, IsBusy is set and
 * BusyChanged is raised. Every change to the set raises SelectedUsersChanged with a snapshot array
 * of the users, and setting SelectionLimit raises SelectionLimitChanged. Going over the limit
 * throws; the set is never trimmed.
 */
using Zenlaria.App.Components.Providers;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.App.Components.Users;

public class UserPickerSelection(IUserProvider userProvider)
{
    public event EventHandler<SelectedUsersChangedEventArgs>? SelectedUsersChanged;
    public event EventHandler? SelectionLimitChanged;
    public event EventHandler? BusyChanged;
    /// <summary>
    /// null means no limit.
    /// </summary>
    private int? internalSelectionLimit = null;

    public bool IsBusy { get; private set; }

    public int? SelectionLimit
    {
        get => internalSelectionLimit;
        // Raises the event on every assignment, even when the value is unchanged.
        set
        {
            internalSelectionLimit = value;
            RaiseSelectionLimitChanged();
        }   
    }

    private readonly IUserProvider userProvider = userProvider ?? throw new ArgumentNullException(nameof(userProvider));
    /// <summary>
    /// Keying by UserId keeps each user in the set at most once.
    /// </summary>
    private readonly Dictionary<uint, UserSearchUser> selectedUsers = [];
    /// <summary>
    /// Each read builds a new array, so callers get a snapshot that later changes do not touch.
    /// </summary>
    public UserSearchUser[] SelectedUsers => selectedUsers.Values.ToArray();
    public uint[] SelectedUserIds => selectedUsers.Keys.ToArray();
    public bool IsEmpty => !SelectedUsers.Any();
    public bool CanAddSelections
    {
        get
        {
            if (SelectionLimit is null)
            {
                return true;
            }

            // With a limit of 1 and one user selected, 1 < 1 is false, so no more can be added.
            return SelectedUsers.Length < SelectionLimit.Value;
        }
    }

    public bool IsSelected(UserSearchUser searchedUser)
    {
        return selectedUsers.ContainsKey(searchedUser.UserId);
    }

    public void Clear()
    {
        selectedUsers.Clear();
        RaiseSelectedUsersChanged();
    }

    /// <summary>
    /// Replaces the whole set. The limit is checked against the number of ids requested before any
    /// call is made: a limit of 1 with ids [4,9] throws at once.
    /// </summary>
    public async Task SetSelection(IEnumerable<uint> selectedUserIds, CancellationToken cancellationToken = default)
    {
        var userIds = selectedUserIds.ToArray();

        if (SelectionLimit is not null)
        {
            // There are not enough selections available
            if (userIds.Length > SelectionLimit.Value)
            {
                throw new Exception("Cannot add this many selections");
            }
        }

        IsBusy = true;
        RaiseBusyChanged();

        try
        {
            var request = new UserPreviouslySearchedRequest { UserIds = userIds };
            var searchResults = await userProvider.GetPreviouslySearchedUsers(request, cancellationToken);

            // The set is cleared only after the results arrive, so a failed lookup leaves the
            // previous selection in place. The new set holds whatever users the provider returned.
            selectedUsers.Clear();

            foreach(var user in searchResults)
            {
                // Dictionary.Add throws if the results hold the same user id twice.
                selectedUsers.Add(user.UserId, user);
            }

            RaiseSelectedUsersChanged();
        }
        finally
        {
            IsBusy = false;
            RaiseBusyChanged();
        }
    }

    /// <summary>
    /// Removes the user if already selected, adds them if the limit allows, and otherwise throws.
    /// Each path that does not throw raises the change event.
    /// </summary>
    public void ToggleSelection(UserSearchUser searchedUser)
    {
        if (selectedUsers.ContainsKey(searchedUser.UserId))
        {
            selectedUsers.Remove(searchedUser.UserId);
        }
        else if (CanAddSelections)
        {
            selectedUsers.Add(searchedUser.UserId,  searchedUser);
        }
        else
        {
            throw new Exception("Cannot add more selections");
        }

        RaiseSelectedUsersChanged();
    }

    public void RemoveSelection(UserSearchUser searchedUser)
    {
        // Removing a user who is not selected does nothing and raises no event.
        if (!selectedUsers.ContainsKey(searchedUser.UserId))
        {
            return;
        }

        selectedUsers.Remove(searchedUser.UserId);
        RaiseSelectedUsersChanged();
    }

    public void AddSelection(UserSearchUser searchedUser)
    {
        // The duplicate check comes before the limit check, so adding a user who is already
        // selected does not throw even when the set is full.
        if (selectedUsers.ContainsKey(searchedUser.UserId))
        {
            return;
        }

        if (!CanAddSelections)
        {
            throw new Exception("Cannot add more selections");
        }

        selectedUsers.Add(searchedUser.UserId, searchedUser);
        RaiseSelectedUsersChanged();
    }

    /// <summary>
    /// The limit is checked before the fetch, while the set may still change during the await.
    /// </summary>
    public async Task AddSelection(uint userId, CancellationToken cancellationToken)
    {
        if (selectedUsers.ContainsKey(userId))
        {
            return;
        }

        if (!CanAddSelections)
        {
            throw new Exception("Cannot add more selections");
        }


        IsBusy = true;
        RaiseBusyChanged();

        try
        {
            var request = new UserPreviouslySearchedRequest { UserIds = [userId] };
            var searchResults = await userProvider.GetPreviouslySearchedUsers(request, cancellationToken);

            foreach (var user in searchResults)
            {
                // Uses Add, which throws if a returned id is already in the set.
                selectedUsers.Add(user.UserId, user);
            }

            RaiseSelectedUsersChanged();
        }
        finally
        {
            IsBusy = false;
            RaiseBusyChanged();
        }
    }

    #region Raise Events

    /// <summary>
    /// Handlers run synchronously on the caller's thread before the change method returns.
    /// </summary>
    private void RaiseSelectedUsersChanged()
    {
        if (SelectedUsersChanged is null)
        {
            return;
        }

        var eventArgs = new SelectedUsersChangedEventArgs { Users = SelectedUsers };
        SelectedUsersChanged.Invoke(this, eventArgs);
    }

    private void RaiseBusyChanged()
    {
        if (BusyChanged is null)
        {
            return;
        }

        var eventArgs = new BusyChangedEventArgs { IsBusy = IsBusy };
        BusyChanged.Invoke(this, eventArgs);
    }

    private void RaiseSelectionLimitChanged()
    {
        if (SelectionLimitChanged is null)
        {
            return;
        }

        var eventArgs = new EventArgs();
        SelectionLimitChanged.Invoke(this, eventArgs);
    }

    #endregion
}
