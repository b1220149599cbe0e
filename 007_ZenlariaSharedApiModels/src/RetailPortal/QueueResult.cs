/*
 * One page of queue items with total count, page number, size and start/end indexes; none are
 * computed here.
 */
namespace Zenlaria.Shared.Api.Models.RetailPortal;

public class QueueResult
{
    public QueueItem[]? Items { get; set; }

    public int TotalCount { get; set; }

    public int PageNumber { get; set; }

    public int PageSize { get; set; }

    public int StartIndex { get; set; }

    public int EndIndex { get; set; }
}
