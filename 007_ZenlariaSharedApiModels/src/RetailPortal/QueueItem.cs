/*
 * One queue entry for display: a Telerik icon, title, customer, colour string, optional tag,
 * detail and action arrays, and a creation date.
 */
using Telerik.FontIcons;

namespace Zenlaria.Shared.Api.Models.RetailPortal;

public class QueueItem
{
    public FontIcon TitleIcon { get; set; }

    public string? Title { get; set; }

    public string? CustomerName { get; set; }

    public string? CapColor { get; set; }

    public QueueItemTag[]? Tags { get; set; }

    public QueueItemDetail[]? Details { get; set; }

    public QueueItemAction[]? Actions { get; set; }

    public DateTime? CreationDate { get; set; }
}
