/*
 * One assignment slot on a queue item, with a team, an optional user and permission flags;
 * IsAssigned is stored on its own, not derived from UserId.
 */
namespace Zenlaria.Shared.Api.Models.ActivityQueue;

public class ActivityAssignmentSlot
{
	public Guid? SlotGuid { get; set; }
	public string? Name { get; set; }
	public uint TeamId { get; set; }
	public string? TeamName { get; set; }
	public uint? UserId { get; set; }
	public string? UserFullName { get; set; }
	
	public bool IsAssigned { get; set; }
	public bool CanAssignToSelf { get; set; }
	public bool CanAssignToOthers { get; set; }
}
