/*
 * One user search result: id, name, email, user type and a single role id and name.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.Administration;

public class UserSearchUser
{
	public uint UserId { get; set; }
	public string? FullName { get; set; }
	public string? Email { get; set; }
	public UserType UserType { get; set; }
	public uint RoleId { get; set; }
	public string? RoleName { get; set; }
}
