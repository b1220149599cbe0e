/*
 * Editable team record; Id is nullable, and members and supervisors are held as user id arrays.
 */
namespace Zenlaria.Shared.Api.Models.Administration;

public class Team
{
	public uint? Id { get; set; }
	public bool IsActive { get; set; }
	public string? Name { get; set; }
	public uint SortOrder { get; set; }
	public uint[]? MemberUserIds { get; set; }
	public uint[]? SupervisorUserIds { get; set; }
}
