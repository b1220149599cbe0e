/*
 * User search filters by keyword, user types, roles and teams, with paging inherited from
 * PagedRequest.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.Administration;

public class UserSearchRequest : PagedRequest
{
	public string? Keyword { get; set; }
	public UserType[]? UserTypes { get; set; }
	public uint[]? RoleIds { get; set; }
	public uint[]? TeamIds { get; set; }
}
