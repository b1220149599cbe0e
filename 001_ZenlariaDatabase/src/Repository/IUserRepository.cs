/*
 * Declares user reads and writes, per-user and company LMS style preferences, and user search.
 * SearchUsers takes take and skip for paging. GetSearchResultCount takes the same keyword, role,
 * type and team filters without paging, so a caller can fetch one page and the total count.
 */
using Zenlaria.Database.Administration;
using Zenlaria.Database.Model;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Repository
{
	public interface IUserRepository
	{
		Task<IEnumerable<User>> GetAsync(CancellationToken cancellation);
		Task<User> GetAsync(uint id, CancellationToken cancellation);
		Task<ushort> GetUserTimeoutAsync(uint id);
		Task<IEnumerable<User>> GetUsersAsync(uint companyId, IEnumerable<int> userIdList, CancellationToken cancellation);
		/// <summary>
		/// Takes a long company id, unlike the uint used by the other company-scoped methods here.
		/// </summary>
		User[] GetUsersForCompany(long companyId);
		/// <summary>
		/// Returns a nullable User, so callers must handle the case where nothing matches the
		/// credentials.
		/// </summary>
		Task<User?> GetByUserNamePasswordAsync(string userName, string password, CancellationToken cancellation);
		Task<User?> GetByUserName(string userName, CancellationToken cancellation);
		Task<User> GetRobotUserAsync(CancellationToken cancellationToken = default);
		Task<User> InsertAsync(User model, CancellationToken cancellation);
		Task<User> UpdateAsync(User model, CancellationToken cancellation);
		User[] GetUsers(uint companyId, List<UserType> userTypes);
		UserPreference GetPreference(uint userId, uint companyId, string name);
		UserPreference SetPreference(UserPreference preference);
		Task<List<LmsStylePreference>> GetLmsStylePreferences(uint companyId);
		Task SetLmsStylePreferences(uint companyId, List<LmsStylePreference> preferences);
		/// <summary>
		/// take sets the page size and skip the offset, and the filter arrays match those of
		/// GetSearchResultCount.
		/// </summary>
		User[] SearchUsers(uint companyId, int take, int skip, string keyword, uint[] roleIds, UserType[] userTypes, uint[] teamIds);
		int GetSearchResultCount(uint companyId, string keyword, uint[] roleIds, UserType[] userTypes, uint[] teamIds);
		User[] GetUsersById(uint companyId, IEnumerable<uint> userIds);
		/// <summary>
		/// Returns one assignment for a user within a company.
		/// </summary>
		UserLocationAssignment GetUserLocationAssignment(uint companyId, uint userId);
	}
}
