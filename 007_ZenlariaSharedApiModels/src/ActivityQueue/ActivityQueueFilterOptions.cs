/*
 * Queue filter; CustomerId defaults to 0, while the user filters stay null when unset.
 */
namespace Zenlaria.Shared.Api.Models.ActivityQueue;

public class ActivityQueueFilterOptions
{
	public string? PartialCustomerName { get; set; }
	public uint CustomerId { get; set; }
	public uint? AssignedToUserId { get; set; }
	public uint? AssignableToUserId { get; set; }
}
