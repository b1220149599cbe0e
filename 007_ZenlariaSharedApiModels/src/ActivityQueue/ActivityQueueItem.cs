/*
 * One activity queue entry for a topic item, shown with a title, an icon, keyed details,
 * assignment slots, actions and tags. Every collection defaults to empty, CustomerName to empty
 * text and CapColor to orange, so an item built without them still has usable values.
 */
using Zenlaria.Lms.Api.Enumeration;
using Telerik.FontIcons;

namespace Zenlaria.Shared.Api.Models.ActivityQueue;

public class ActivityQueueItem
{
	public ActivityTopic Topic { get; set; }
	public uint TopicItemId { get; set; }
	public uint? CustomerId { get; set; }
	public string CustomerName { get; set; } = "";
	public DateTime? CreationDate { get; set; }
	public string? Title { get; set; }
	public uint Priority { get; set; }
	public FontIcon? TitleIcon { get; set; }
	public Dictionary<string, ActivityDetailValue> Details { get; set; } = [];
	public ActivityAssignmentSlot[] Slots { get; set; } = [];
	public ActivityQueueActionItem[] ActionItems { get; set; } = [];
	public ActivityQueueItemTag[] Tags { get; set; } = [];
	public string CapColor { get; set; } = "orange";
}
