/*
 * Team summary without members; its Id is nullable, unlike TeamListItem's.
 */
namespace Zenlaria.Shared.Api.Models.Administration;

public class TeamName
{
	public uint? Id { get; set; }
	public bool IsActive { get; set; }
	public string? Name { get; set; }
	public uint SortOrder { get; set; }

}
