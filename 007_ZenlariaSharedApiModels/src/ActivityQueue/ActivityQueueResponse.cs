/*
 * Queue result wrapper; Count is set separately from the nullable Queue.
 */
namespace Zenlaria.Shared.Api.Models.ActivityQueue;

public class ActivityQueueResponse
{
	public int Count { get; set; }
	public IEnumerable<ActivityQueueItem>? Queue { get; set; }
}
