/*
 * Pairs an icon with an async callback that a tile runs on its user.
 */
using System;
using System.Threading.Tasks;
using Telerik.FontIcons;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.App.Components.Users;

public class UserTileAction
{
    public FontIcon Icon { get; set; }
    public Func<UserSearchUser, Task> Action { get; set; } = default!;
}
