/*
 * Team row for lists, with a non-nullable Id and sample text of supervisor and member names.
 */
namespace Zenlaria.Shared.Api.Models.Administration;

public class TeamListItem
{
	public uint Id { get; set; }
	public string? Name { get; set; }
	public bool IsActive { get; set; }
	public uint SortOrder { get; set; }
	public string? SupervisorNamesSampleText { get; set; }
	public string? MemberNamesSampleText { get; set; }

}
