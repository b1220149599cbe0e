/*
 * Declares user-related calls: roles, assignable users, user report types, session extension,
 * paged user search, and the previously searched users.
 */
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Administration;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Providers
{
    public interface IUserProvider
    {
        Task<Role[]> GetRoles(CancellationToken cancellationToken);
        Task<ApiUser[]> GetAssignableUsers(CancellationToken cancellation = default);
        Task<ReportType[]> GetUserReports(CancellationToken cancellationToken = default);
        Task<DateTime> ExtendSession(CancellationToken cancellationToken);
        /// <summary>
        /// Search results come back paged, while GetPreviouslySearchedUsers returns a plain array
        /// of the same user type.
        /// </summary>
        Task<PagedResult<UserSearchUser>> SearchUsers(UserSearchRequest request, CancellationToken cancellationToken);
        Task<UserSearchUser[]> GetPreviouslySearchedUsers(UserPreviouslySearchedRequest request, CancellationToken cancellationToken);
    }
}
