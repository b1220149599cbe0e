/*
 * Shows one user search result with optional action buttons; clicking one runs that action's
 * delegate on this tile's User.
 */
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.App.Components.Users;

public partial class UserTile : ComponentBase
{
    /// <summary>
    /// False for both a null and an empty Actions.
    /// </summary>
    private bool hasActions => Actions != null && Actions.Any();

    [Parameter] public UserSearchUser User { get; set; } = default!;
    [Parameter] public IEnumerable<UserTileAction> Actions { get; set; } = [];

    private async Task OnActionClick(UserTileAction action)
    {
        await action.Action(User);
    }
}
