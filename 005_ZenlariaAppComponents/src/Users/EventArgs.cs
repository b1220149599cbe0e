/*
 * Event data types for user components, one for the busy state and one for the current user
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.App.Components.Users
{
    public class BusyChangedEventArgs : EventArgs
    {
        public bool IsBusy { get; init; }
    }
    
    public class SelectedUsersChangedEventArgs
    {
        public UserSearchUser[] Users { get; init; }
        /// <summary>
        /// Computed from Users on each enumeration.
        /// </summary>
        public IEnumerable<uint> UserIds => Users.Select(user => user.UserId);
    }
}
