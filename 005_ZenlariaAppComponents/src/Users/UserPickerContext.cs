/*
 * Groups one selection state and one search state built on the same providers, so a picker and its
 * window can share both through one object. IsBusy is true while either of them is loading.
 */
using Zenlaria.App.Components.Providers;

namespace Zenlaria.App.Components.Users;

public class UserPickerContext(IUserProvider userProvider, ITeamProvider teamProvider)
{
    public bool IsBusy => Selection.IsBusy || Search.IsBusy;

    public UserPickerSelection Selection { get; init; } = new UserPickerSelection(userProvider);
    public UserPickerSearch Search { get; init; } = new UserPickerSearch(userProvider, teamProvider);

    private readonly IUserProvider userProvider = userProvider ?? throw new ArgumentNullException(nameof(userProvider));
    private readonly ITeamProvider teamProvider = teamProvider ?? throw new ArgumentNullException(nameof(teamProvider));
}
